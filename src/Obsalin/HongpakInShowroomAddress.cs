/*
 * Holds a showroom's postal address and map position as eight string properties, and exposes
 * thirty-four static methods that each return a fixed string literal. Every property is text,
 * including the coordinates. Any parsing, trimming or range checking therefore has to happen
 * outside this type. The static methods touch no fields and share no state, so they need no
 * instance, can run in any order, and give the same value on every call.
 */
namespace Obsalin
{
    public class HongpakInShowroomAddress
    {
        /// <summary>
        /// Kept as a string, so leading zeros survive, for example "012345" is not shortened to
        /// 12345. It stays null when unset, and nothing checks its length or that it holds only
        /// digits.
        /// </summary>
        public string Pincode { get; set; }
        /// <summary>
        /// The two address lines are independent properties, so either may be null or empty without
        /// affecting the other.
        /// </summary>
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        /// <summary>
        /// Locality, city and state are stored separately and never combined here, so composing a
        /// one-line address is left to callers.
        /// </summary>
        public string locality { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Stored as text rather than a number, so a value such as "12.97" is kept exactly as
        /// received. An out-of-range value such as "200" is not rejected. Converting it to a double
        /// depends on the culture used, because a comma-decimal culture reads the dot differently.
        /// </summary>
        public string latitude { get; set; }
        /// <summary>
        /// Set independently of latitude, so one coordinate can be present while the other is null.
        /// Both must be checked before the pair is used as a position.
        /// </summary>
        public string longitude { get; set; }

        /// <summary>
        /// Static and parameterless, it returns its literal without reading any property, so
        /// obtaining it never requires an address instance.
        /// </summary>
        public static string eff992b7754ba52ef4f90e64d148d3b1()
        {
            return "s350s1c0cf5650fca4asf614f9f976d9";
        }

        public static string eb51d67a44c8e442ac440f8a7219c3bd()
        {
            return "s0c7f2f94539s10c6esccf416e60459s";
        }

        public static string f04cc9be4c2ddf19c73d507f37834811()
        {
            return "sfca4adf937csb9a1cd43a0c6e36c689";
        }

        public static string fbed12a5ca89dc9c19ae5bf11cd51722()
        {
            return "s177s9bc3d2dda29e04eed1s6s7776c3";
        }

        public static string fa58a471534285edb3d255f826e63d89()
        {
            return "s3b33cfd3165e8e8760d58s463399d9s";
        }

        public static string sbd89e59cs8s51b7a12d96a4ssa1675c()
        {
            return "bb250c55d4e2035ec8f537b937da2356";
        }

        public static string b3e71e3975fbbe80a0b9905bcdab06e2()
        {
            return "s87d273f27e296ce5a0d8b3b98bd78e8";
        }

        public static string s5dbc6103e3f8833es3c6ade0000s34e()
        {
            return "efd227cfec482280a3e82c25188080c0";
        }

        public static string c379c86f371aafc896734db0b0fc41b3()
        {
            return "s057cb9a0561a741a52e8f5ed8577e9b";
        }

        public static string a64b184586cf9012f300a29eb54d37fa()
        {
            return "ss9fdcd97298d6933fa91121e6ee3080";
        }

        public static string abc85563463d010a1280f2c61b3ec11c()
        {
            return "s11f385cs88bf2f3ab6da35f685d2df1";
        }

        public static string sa35de37s7c65fb2667608832ed96575()
        {
            return "sse7b3bs4de55fbc5bcc93d337b51eff";
        }

        public static string sc114d85deb27348641df2cb205edes6()
        {
            return "s749d712d11d8c894e2817b3359492ec";
        }

        public static string f8a37d2f3751306ccdcb9034c101f373()
        {
            return "s7ac83e95edccebdf9fa8s3f5091848s";
        }

        public static string sca2dccafa6e983s6cab18526ecsb4d3()
        {
            return "s5255db4555f5802a6d6063e91623196";
        }

        public static string s7caas841d800953852c1ba1cd3071b9()
        {
            return "sb776454431bebd9d67ce7s0dbafab96";
        }

        /// <summary>
        /// This method and all the others here are pure constant returns. Reordering or removing
        /// calls to them changes nothing in this class's state.
        /// </summary>
        public static string s12asae85d4d0a1eecb8641e42e0572a()
        {
            return "s1ec37ebs72b2261fs9s21def17ca1ef";
        }

        public static string sa5s854c3fdea43317ff291142csccc0()
        {
            return "f4a9428f5873b08fe9b90e3a9de20dd8";
        }

        public static string b57f42c70693aa0d013e9fbcbffac8af()
        {
            return "sdab1e59cd9bc5abedc9aa1s2601000e";
        }

        public static string sds42213e9258b8cdab5700a1c7928f9()
        {
            return "s11c52csb859e8e889b68sfcs6a6sa12";
        }

        public static string sca1169884d9d81csc399e2c062e592b()
        {
            return "s04b397e853fba311dse9836ee9fbc60";
        }

        public static string sd3bcs69869761076099fsdbb3a3sf55()
        {
            return "se66se13c2bc2370370b22bf8a81d02f";
        }

        public static string s3ac1628d36a47f86e2b2b046ca2ebfc()
        {
            return "c00bd396f42214a6af395baa7f848f14";
        }

        public static string s7c4fc73d8f3fadsee1e90b2efb2a9ca()
        {
            return "d992596cdf22d540ff28b8c5489e04df";
        }

        public static string sf19634fsce92d606d768a227bb6c117()
        {
            return "b7dde2995dac222c8b1e00f784831ae7";
        }

        public static string ssd98as7557ec59b53sa823ea38f9efa()
        {
            return "f352289e76e7726b9ac48657def40545";
        }

        public static string b355dce368d0de27ad341b2535ff3804()
        {
            return "scbb7fff01c607e9c8a5e11b3613f5ff";
        }

        /// <summary>
        /// Its result is fixed text, so two calls compare equal with ordinary string equality.
        /// </summary>
        public static string fcdb1bd5e583426f6c831ff73bb5435e()
        {
            return "s0808a2as7c3bbff44882d3aa8ds0f4d";
        }

        public static string sc049b888c6d7d9010cdffs888dd58e2()
        {
            return "c577cf3d51b5ee9c0efe08158e28d879";
        }

        public static string ec694301e315d505c5b2591fc11f1a8a()
        {
            return "e2e1b1caefe17ecb89a20891c4e6f44e";
        }

        public static string scd583869aaed446a09543d8df3baf63()
        {
            return "s30c3203sbdd0998f0b65df4esb348ba";
        }

        public static string s319933a3d07357c9a1d8f3178cce9cf()
        {
            return "sc19sf8b62fs1a71429f9292d07652e6";
        }

        public static string sc86a2f64e22a3ebf33f3ba0fb225700()
        {
            return "s0645024addsde3a58aceaaa1e0af298";
        }

        /// <summary>
        /// This is the last of the thirty-four fixed-literal methods, and like the rest it reads no
        /// instance data and always returns the same value.
        /// </summary>
        public static string b79a0e7981636c69007358f56b983578()
        {
            return "c79e798b321d11d49ecc37516bdbc872";
        }
    }



}
