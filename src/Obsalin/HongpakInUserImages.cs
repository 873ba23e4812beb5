/*
 * Holds one uploaded image record as four settable properties with no validation or logic linking
 * them, and exposes eighteen static methods that each return a fixed string literal. The static
 * methods read no fields and share no state. They can be called without an instance and in any
 * order, and repeated calls always give the same value.
 */
namespace Obsalin
{
    public class HongpakInUserImages
    {
        /// <summary>
        /// Stays null until assigned, and nothing here checks it against id or url.
        /// </summary>
        public string external_id { get; set; }
        /// <summary>
        /// Defaults to 0 when unset, and there is no range check, so a negative or zero height is
        /// kept exactly as given.
        /// </summary>
        public int height { get; set; }
        /// <summary>
        /// Declared as long rather than int, so identifiers beyond the 32-bit range of about 2.1
        /// billion are held without overflow.
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// Stored as plain text; nothing here checks that it is well-formed or non-empty.
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Takes no input and always returns the same literal, which never depends on the instance
        /// properties above.
        /// </summary>
        public static string sda75998sb22af5a64e66c5d2d7bsesc()
        {
            return "s68c442be479f0ed088sas3e09a0c7aa";
        }

        public static string ceff36f83021da6bc84312d1b993cfbe()
        {
            return "bc8f425eca133f71a68f1f2b96341f95";
        }

        public static string sd38bf3ea3de16s7bde788fe1b44caf4()
        {
            return "c1c42d50efce1bd91bc5c633d2fc65a4";
        }

        public static string ssds651f5f6bfb148d536d1dc03085b4()
        {
            return "s9f572dfc0551ffbfc2a31afsd97a087";
        }

        public static string s87bcdabdf44s68dc7bcea4b47s7a97c()
        {
            return "ae29944bd9006385fc76c28c42ec202c";
        }

        public static string dd59b28aaa7ad5b56c048a134117a6e7()
        {
            return "scddbfddsb82a79c335e976bse3f52e5";
        }

        public static string s4sesafeasda529579c003e0954c64ds()
        {
            return "s52beaa48914d7a00c5d01e906asdc8f";
        }

        public static string f05e067909774160f8d579e30e7b44f3()
        {
            return "d7b211c66a105069eddfa2199f2251d6";
        }

        /// <summary>
        /// Like its neighbours, this method has no side effects, so calling it twice or caching its
        /// result gives identical behaviour.
        /// </summary>
        public static string edb473859db61264434e754884ae956f()
        {
            return "sbs65edfee232df48f4a5b648dc81cdf";
        }

        public static string s8e2a5e42d5c762793a657fb8e17c7d4()
        {
            return "f3485b5eee0cf03509bfef7dfd58dcf7";
        }

        public static string b8231548861e429754f367a73578bc97()
        {
            return "dd32729528793204e15e93915450253a";
        }

        public static string sf02d4a42a43e099eb30397909e902s1()
        {
            return "b8f05a6ea03cd852b66d31933fcf6ce7";
        }

        public static string c68c91c80e9522a3c35d328b7f893a0d()
        {
            return "s0fbb1c9f953727e93f758483c9735c5";
        }

        public static string sbedf138810d47197a9c93bs6sd8f909()
        {
            return "ee306640a3ac176342dde22db163e4e7";
        }

        public static string s0a0es50sa43220a1ec4994b8asda2e1()
        {
            return "s88c1f2bb52f082s6f10cd0e4s456bs6";
        }

        public static string b5af4e272d82440f04e689197795ec78()
        {
            return "s2sb13570509s557b1c2cc780a5afed1";
        }

        public static string sf44sbb422fsf54d1f9f0s36e34e2575()
        {
            return "se040bd7e26f08dc4s7481702fdfac25";
        }

        /// <summary>
        /// This is the last of the fixed-literal methods, and it follows the same rule: no
        /// parameters, no state, one unchanging return value.
        /// </summary>
        public static string se3s3d410ca9cf1470sfa41f610b1s47()
        {
            return "f5d9feec3f3f726e0272041555a15aa0";
        }
    }
}
