/*
 * Converts a distance between miles, kilometres and metres, each method taking the source unit as
 * a string key. Only the exact lowercase keys "mile" and "km" are recognised, and any other value,
 * including null, falls to the default branch, which treats the input as metres.
 */
namespace DralaVan.Modules.Expense.Models
{
    public class DistanceCal
    {
        public double ToMiles(double distance, string units)
        {
            switch (units)
            {
                case "mile":
                    return distance;
                case "km":
                    // The conversion goes through metres: 5 km becomes 5000 m, and dividing by
                    // 1609.34 m per mile gives about 3.107 miles.
                    return (distance * 1000) / 1609.34;
                default:
                    return (distance / 1609.34);
            }
        }

        public double ToKilometers(double distance, string units)
        {
            switch (units)
            {
                case "mile":
                    return distance * 1.60934;
                case "km":
                    return distance;
                default:
                    return distance / 1000;
            }
        }

        public double ToMeters(double distance, string units)
        {
            switch (units)
            {
                case "mile":
                    return distance * 1609.34;
                case "km":
                    return distance * 1000;
                default:
                    return distance;
            }
        }
    }
}
