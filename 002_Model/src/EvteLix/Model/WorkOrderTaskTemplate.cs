/*
 * Plain holder pairing a work order id with a task template id and a work description.
 */
namespace EvteLix.Model
{
    public class WorkOrderTaskTemplate
    {
        public int WorkOrderId { get; set; }
        public int TaskTemplateId { get; set; }
        public string WorkDescription { get; set; }
    }
}
