namespace Melvovex.Database {
    public enum OrderBy
    {
        ASC,
        DESC,
        Asc = ASC,
    }

    /// <summary>
    /// Member order fixes the int values, e.g. REAL is 4 and LIST 9.
    /// </summary>
    public enum DbColumn
    {
        INTEGER,
        TEXT,
        TEXT12,
        TEXT16,
        REAL,
        BOOLEAN,
        DATETIME,
        ENUM,
        POINT3D,
        LIST,
        // Names the callers use for the same column kinds; each stands for the value named.
        Int = INTEGER, Int32 = INTEGER, Integer = INTEGER,
        Text = TEXT, String = TEXT, Varchar = TEXT, Memo = TEXT,
        Real = REAL, Double = REAL, Float = REAL,
        Bool = BOOLEAN, Boolean = BOOLEAN,
        Date = DATETIME, DateTime = DATETIME,
        Enum = ENUM,
    }
}
