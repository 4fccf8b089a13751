/*
 * Names the two screen edges, top and bottom, a banner can use.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition {
        Top,
        Bottom,
    }
}
