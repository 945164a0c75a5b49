namespace Melvovex.Database {
    public enum OrderBy
    {
        ASC,
        DESC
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
        LIST
    }
}
