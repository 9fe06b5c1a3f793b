/*
 * Two property-only classes with no logic or validation; unset strings stay null and numbers stay
 * zero, so callers must check for missing values.
 */
namespace Obsalin
{
    public class YeluInUserImages
    {
        public string external_id{set;get;}
        public int height{set;get;}
        public long id{set;get;}
        public string url{set;get;}
    }

    public class YeluInShowroomAddress
    {
        public string Pincode{set;get;}
        public string addressLine1{set;get;}
        public string addressLine2{set;get;}
        public string city{set;get;}
        /// <summary>
        /// Coordinates are stored as text and must be parsed before any numeric use.
        /// </summary>
        public string latitude{set;get;}
        public string locality{set;get;}
        public string longitude{set;get;}
        public string state{set;get;}
    }
}
