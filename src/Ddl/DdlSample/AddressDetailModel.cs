/*
 * Holds one address as the selected ids for country, city, suburb and street plus free text, and a
 * type that pairs a parent id with a key/value item.
 */
using System.Collections.Generic;

namespace Cyvevo.Models
{
    public class AddressDetailModel
    {
        public int Country { get; set; }
        public int City { get; set; }
        public int Suburb { get; set; }
        public int Street { get; set; }
        public string OtherInfo { get; set; }

        public AddressDetailModel()
        {
        }

        /// <summary>
        /// Sets all five values; the sample repository passes zero for every id.
        /// </summary>
        public AddressDetailModel(int country, int city, int suburb, int street, string otherInfo)
        {
            Country = country;
            City = city;
            Suburb = suburb;
            Street = street;
            OtherInfo = otherInfo;
        }
    }

      /// <summary>
   /// parentId + item
   /// like cityId + streetItem
   /// </summary>
    public class HasParentItem 
    {
        public int ParentId { get; set; }

        public KeyValuePair<string, string> Item { get; set; }

    }
}
