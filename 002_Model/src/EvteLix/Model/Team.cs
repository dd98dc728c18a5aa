/*
 * Named group of employees; the constructor sets Members to an empty list, so it is not null
 * unless reassigned.
 */
using System.Collections.Generic;

namespace EvteLix.Model
{
    public class Team
    {
        public Team()
        {
            Members = new List<Employee>();
        }

        public string Name { get; set; }
        public List<Employee> Members { get; set; }
    }
}
