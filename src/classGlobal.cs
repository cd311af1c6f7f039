/*
 * Holds process-wide static settings: the SQLite table and column names that classInsertRecord and
 * classUpdateRecord splice into their SQL text, a server address and file names, and assorted
 * string fields shared as mutable state.
 */
namespace chineserhyme
{
    public class classGlobal
    {
        /// <summary>
        /// These two are never initialised here, so they start as null until some caller assigns
        /// them.
        /// </summary>
        public static string globalComputerId;
        public static string developerGlobal;

        /// <summary>
        /// These names are concatenated unquoted into SQL, so reassigning one at run time changes
        /// every statement that uses it and is built afterwards.
        /// </summary>
        public static string rhymeTableName = "韵律表";//韵律表名称
        /// <summary>
        /// rowid is SQLite's built-in row key, used as the WHERE target by the row-based updates.
        /// </summary>
        public static string rhymeTableId = "rowid";
        public static string rhymePinYin = "拼音";
        public static string rhymeTone = "声调";
        public static string rhymeChinesWord = "汉字";
        public static string rhymeHFwords = "常用";

        public static string wordsTableName = "词汇表";
        public static string wordsTableId = "rowid";
        public static string wordsWord = "词汇";
        public static string wordsWordAtt = "属性";

        public static string poemTableName = "名句韵脚表";
        public static string poemTableId = "rowid";
        public static string poemSen = "名句";
        public static string poemYunmu = "韵脚";
        public static string poetryTableName = "诗词表";
        public static string poetryTableId = "rowid";
        public static string poetryRules = "词牌格律";
        public static string poetryTimes = "年代";
        public static string poetryClass = "类别";
        public static string poetryAuthor = "作者";
        public static string poetryContent = "诗词";
        public static string poetryAnalysis = "赏析";

        public static string appUlr = "http://www.updates.example/";
        public static string appVerFileName = "chineserhymeVer.txt";
        public static string appVerDownLoadFileName = "chineserhymeVerFromServer.txt";
        public static string appName = "chineserhymeInstall.exe";

        /// <summary>
        /// These start as empty strings rather than null, so readers can use them before any
        /// assignment.
        /// </summary>
        public static string poems = "";
        public static string currentHz = "";
        public static string currenYunmu = "";
        public static string hz = "";
        public static string py = "";
        public static string tone = "";
        public static string poemCount = "";

        
        
    }
}
