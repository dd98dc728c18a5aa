/*
 * Plain user entry with an id, a name and a Selected flag.
 */
namespace EvteLix.Model
{
    public class Employee
    {
        public int UserId { get; set; }
        public string Name { get; set; }
        public bool Selected { get; set; }
    }
}
