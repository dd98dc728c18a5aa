/*
 * Pairs a work order id with its number; ToString returns Number alone, so formatting an instance
 * as text shows just the number.
 */
namespace EvteLix.Model
{
    public class WorkOrderBasic
    {
        public WorkOrderBasic(int workorderId, string number)
        {
            this.WorkOrderId = workorderId;
            this.Number = number;
        }

        public int WorkOrderId { get; set; }
        public string Number { get; set; }

        public override string ToString()
        {
            return Number;
        }
    }

    
}
