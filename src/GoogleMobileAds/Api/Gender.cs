/*
 * Lists the three gender values: unknown, male and female.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown,
        Male,
        Female,
    }
}
