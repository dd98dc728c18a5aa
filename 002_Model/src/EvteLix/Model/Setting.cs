/*
 * Name and value pair stored in the Setting table; it does not derive from BaseModel.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("Setting")]
    public class Setting
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        
        public string Name { get; set; }
    
        public string Value { get; set; }
    }
}
