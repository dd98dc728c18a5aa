/*
 * Common base for the deviation lookup types: an auto-incremented Id, a name, a description and a
 * ShouldBeDeleted flag.
 */
using SQLite;

namespace EvteLix.Model
{
    public class DeviationType : BaseModel
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool ShouldBeDeleted { get; set; }

    }
}
