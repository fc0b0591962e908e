/*
 * Pairs the language names compared against the saved language with short path codes; both Consts
 * arrays list Japanese first, then English.
 */
namespace evlera {
    
    public class LocalizeTypeConsts {
        public const string JA = "Japanese";
        public const string EN = "English";
        public static string[] Consts = new string[] { JA, EN };
    }

    public class LocalizePathConsts {
        public const string JA = "Ja";
        public const string EN = "En";
        public static string[] Consts = new string[] { JA, EN };
    }   
}
