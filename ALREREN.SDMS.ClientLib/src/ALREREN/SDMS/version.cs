/*
 * Holds the product version text as a compile-time string constant.
 */
namespace ALREREN.SDMS {

    public class Version {
        public const string PRODUCTVER_TXT = "1.3.99.0";
    }
}
