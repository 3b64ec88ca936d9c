/*
 * Persists a postal address (country, post code, city and street line) as an XPO object, and
 * offers static lookups that list the distinct countries stored and the distinct cities stored for
 * one country. Each setter goes through SetPropertyValue so that XPO tracks the change. Addresses
 * built with applyDefaults take their country and city from the two static defaults, which callers
 * must set beforehand or the fields stay null.
 */
using System;
using System.Linq;
using DevExpress.Xpo;

namespace Tormelio.Data.Types
{
    public class Address : TormelioObject
    {
        private string country;
        private string postCode;
        private string city;
        private string addressLine;

        public string Country
        {
            get { return country; }
            set { SetPropertyValue("Country", ref country, value); }
        }
        public string PostCode
        {
            get { return postCode; }
            set { SetPropertyValue("PostCode", ref postCode, value); }
        }
        public string City
        {
            get { return city; }
            set { SetPropertyValue("City", ref city, value); }
        }
        public string AddressLine
        {
            get { return addressLine; }
            set { SetPropertyValue("AddressLine", ref addressLine, value); }
        }

        public Address(Session session, bool applyDefaults)
            : base(session, applyDefaults) { }

        private Address(Session session)
			: base(session, false) {
		}

        /// <summary>
        /// Runs from the base constructor before this class's constructor body. It copies whatever
        /// the static defaults hold at that moment, so changing the defaults later does not alter
        /// addresses already built.
        /// </summary>
        public override void ApplyDefaultValues()
        {
            this.Country = DefaultCountryName;
            this.City = DefaultCityName;
        }

        public override string RecordInfo
        {
            // For example, line "Main St 1", city "Springfield" and country "Utopia" give "Main St
            // 1, Springfield. Utopia". A null part shows as empty text.
            get { return String.Format("{0}, {1}. {2}", AddressLine, City, Country); }
        }

        public static string DefaultCountryName { get; set; }
        public static string DefaultCityName { get; set; }

        /// <summary>
        /// Opens a Session on XPO's default data layer. Grouping by Country and taking the keys
        /// yields each non-null country once. ToArray runs the query before the using block
        /// disposes the session.
        /// </summary>
        public static string[] GetUniqueCountryList()
        {
            String[] result;
            using (DevExpress.Xpo.Session session = new Session())
            {
                result =
                    (from p in new XPQuery<Address>(session)
                     where p.Country != null
                     group p by p.Country into grouped
                     select grouped.Key)
                    .ToArray();
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the country list, with an explicit try/finally in place of
        /// using. It returns only cities whose Country equals the argument.
        /// </summary>
        public static string[] GetUniqueCityList(string country)
        {
            Session session = new Session();
            string[] result;
            try
            {
                result =
                    (from p in new XPQuery<Address>(session)
                     where p.City != null && p.Country == country
                     group p by p.City into grouped
                     select grouped.Key)
                    .ToArray();
            }
            finally
            {
                session.Dispose();
            }

            return result;
        }
    }
}
