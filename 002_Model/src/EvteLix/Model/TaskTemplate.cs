/*
 * Stores a task template in the TaskTemplate table: its TaskTemplateId, name, work description and
 * version.
 */
using System;
using SQLite;

namespace EvteLix.Model
{
    [Table("TaskTemplate")]
    public class TaskTemplate:BaseModel
    {

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int TaskTemplateId { get; set; }
        public string Name { get; set; }
        public string WorkDescription { get; set; }
        public long Version { get; set; }
    }
}
