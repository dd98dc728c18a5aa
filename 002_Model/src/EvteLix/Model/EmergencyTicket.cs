/*
 * Plain data holder with no SQLite attributes, carrying a user id, a customer name, street, house
 * number, postal code, city and phone, and a description.
 */
namespace EvteLix.Model
{
    public class EmergencyTicket
    {
        public int UserId { get; set; }
        public string Customer { get; set; }
        public string StreetCustomer { get; set; }
        public string HouseNumberCustomer { get; set; }
        public string PostalCodeCustomer { get; set; }
        public string CityCustomer { get; set; }
        public string PhoneCustomer { get; set; }
        public string Description { get; set; }
    }
}
