/*
 * Builds SQL clause fragments as strings, each starting with a space so it can be appended to a
 * command such as the table base's SELECT. Every selector is made through a static Gen, and where,
 * between, in, like, glob and null tests are typed as IWhereSelector. Values are turned into
 * literals once, on creation or Add, through BaseWhereSelector.GetValue, and column names are
 * lowercased to match the lowercased names the table base writes. SQLCommand returns ToString.
 * Each where-type selector writes its own WHERE keyword instead of joining with another selector.
 */
using Melvovex.Calc;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melvovex.Database
{
  public class BaseWhereSelector
  {
    /// <summary>
    /// Values are turned into SQL literals with the same rules as the insert and update commands,
    /// so filters match what was stored. A null value throws.
    /// </summary>
    protected string GetValue(object value)
    {
      // Strings are tested first so they never reach the enumerable branch below. Embedded quotes
      // are doubled, so it's becomes 'it''s'.
      if (value is string)
        return "'" + value.ToString().Replace("'", "''") + "'";
      // Dates are quoted tick counts, the same form that ToDateTime reads back from a VARCHAR
      // column.
      if (value is DateTime)
        return "'" + ((DateTime)value).Ticks + "'";
      // Booleans become 1 or 0, which matches reading 1 back as true.
      if (value is bool)
        return ((bool)value) ? "1" : "0";
      if (value is Xyz)
        return "'" + ((Xyz)value).ToString() + "'";
      // Unboxing a boxed enum straight to int works only when the enum's underlying type is int,
      // and throws InvalidCastException otherwise.
      if (value.GetType().IsEnum)
        return ((int)value).ToString();
      // A list of ints becomes one quoted, semicolon-joined string, so {1,2,3} gives '1;2;3'. Any
      // other element type fails the cast.
      if (value.GetType().GetInterfaces().Contains(typeof(IEnumerable)))
          return "'" + String.Join(";", (IEnumerable<int>)value) + "'";
      // Numbers and any other type fall through to ToString and are left unquoted.
      return value.ToString();
    }
  }
  /// <summary>
  /// Conditions are joined left to right with no brackets, so SQL's rule that AND binds tighter
  /// than OR applies.
  /// </summary>
  public sealed class WhereSelector : BaseWhereSelector, IWhereSelector
  {
    /// <summary>
    /// A Comparison value that is missing from this map throws KeyNotFoundException in the
    /// constructor, And or Or.
    /// </summary>
    private static readonly Dictionary<Comparison, string> ComparisonMap = new Dictionary<Comparison, string>
    {
      { Comparison.EQ, "=" },
      { Comparison.NE, "!=" },
      { Comparison.GT, ">" },
      { Comparison.GE, ">=" },
      { Comparison.LT, "<" },
      { Comparison.LE, "<=" },
    };
    public string SQLCommand { get { return ToString(); } }
    /// <summary>
    /// Each array starts with one slot, which the constructor fills with the first condition.
    /// </summary>
    private string[] _columns = new string[1];
    private string[] _values = new string[1];
    private string[] _comps = new string[1];
    /// <summary>
    /// The four arrays always have the same length. The joiner at index 0 is never written.
    /// </summary>
    private string[] _andors = new string[1];
    private WhereSelector() { }
    private WhereSelector(string column, object value, Comparison comp)
    {
      // Every part of the condition is stored as finished SQL text, so ToString only has to join
      // the parts.
      _columns[0] = column.ToLower();
      _values[0] = GetValue(value);
      _comps[0] = ComparisonMap[comp];
      _andors[0] = "";
    }
    public static WhereSelector Gen(string column, object value, Comparison comp = Comparison.EQ)
    {
      return new WhereSelector(column, value, comp);
    }
    /// <summary>
    /// Each call copies all four arrays to make room for one more entry, so adding n conditions
    /// costs O(n²).
    /// </summary>
    public void And(string column, object value, Comparison comp = Comparison.EQ)
    {
      // Each array grows by one, and the new condition goes at the old length, the first free
      // index.
      var newColumns = new string[_columns.Length + 1];
      var newValues = new string[_values.Length + 1];
      var newComps = new string[_comps.Length + 1];
      var newAndOrs = new string[_andors.Length + 1];
      Array.Copy(_columns, newColumns, _columns.Length);
      Array.Copy(_values, newValues, _values.Length);
      Array.Copy(_comps, newComps, _comps.Length);
      Array.Copy(_andors, newAndOrs, _andors.Length);
      newColumns[_columns.Length] = column.ToLower();
      newValues[_values.Length] = GetValue(value);
      newComps[_comps.Length] = ComparisonMap[comp];
      // The joiner keeps its leading space because ToString writes it directly before the
      // condition's own space.
      newAndOrs[_andors.Length] = " AND";
      _columns = newColumns;
      _values = newValues;
      _comps = newComps;
      _andors = newAndOrs;
    }
    /// <summary>
    /// The same as And, except that the stored joiner is OR.
    /// </summary>
    public void Or(string column, object value, Comparison comp = Comparison.EQ)
    {
      var newColumns = new string[_columns.Length + 1];
      var newValues = new string[_values.Length + 1];
      var newComps = new string[_comps.Length + 1];
      var newAndOrs = new string[_andors.Length + 1];
      Array.Copy(_columns, newColumns, _columns.Length);
      Array.Copy(_values, newValues, _values.Length);
      Array.Copy(_comps, newComps, _comps.Length);
      Array.Copy(_andors, newAndOrs, _andors.Length);
      newColumns[_columns.Length] = column.ToLower();
      newValues[_values.Length] = GetValue(value);
      newComps[_comps.Length] = ComparisonMap[comp];
      newAndOrs[_andors.Length] = " OR";
      _columns = newColumns;
      _values = newValues;
      _comps = newComps;
      _andors = newAndOrs;
    }
    /// <summary>
    /// For example, Gen("A",1), And("B",2) and Or("C",3) give " WHERE [a] = 1 AND [b] = 2 OR [c] =
    /// 3".
    /// </summary>
    public override string ToString()
    {
      var data = " WHERE";
      for (int i = 0; i < _columns.Length; i++)
      {
        // The first condition gets no AND or OR. Later ones get the joiner stored next to them.
        if (data != " WHERE")
          data += _andors[i];
        data += " [" + _columns[i] + "] " + _comps[i] + " " + _values[i];
      }
      return data;
    }
  }
  /// <summary>
  /// SQL BETWEEN includes both ends, so Gen("x",1,5) gives " WHERE [x] BETWEEN 1 AND 5" and matches
  /// 1 and 5 as well.
  /// </summary>
  public sealed class BetweenSelector : BaseWhereSelector, IWhereSelector
  {
    public string SQLCommand { get { return ToString(); } }
    private readonly string _column;
    private readonly string _min;
    private readonly string _max;
    public Boolean IsNot { get; set; }
    private BetweenSelector() { }
    private BetweenSelector(string column, object min, object max)
    {
      _column = column.ToLower();
      _min = GetValue(min);
      _max = GetValue(max);
    }
    public static BetweenSelector Gen(string column, object min, object max)
    {
      return new BetweenSelector(column, min, max);
    }
    public override string ToString()
    {
      // NOT is padded on both sides so the unnegated form still has exactly one space around
      // BETWEEN.
      var tNot = IsNot ? " NOT " : " ";
      return " WHERE [" + _column + "]" + tNot + "BETWEEN " + _min + " AND " + _max;
    }
  }
  public sealed class InSelector : BaseWhereSelector, IWhereSelector
  {
    public string SQLCommand { get { return ToString(); } }
    private readonly string _column;
    public Boolean IsNot { get; set; }
    /// <summary>
    /// The constructor fills this first slot and Add only appends, so the list always holds at
    /// least one value.
    /// </summary>
    private string[] _values = new string[1];
    private InSelector() { }
    private InSelector(string column, object value)
    {
      _column = column.ToLower();
      _values[0] = GetValue(value);
    }
    public static InSelector Gen(string column, object value)
    {
      return new InSelector(column, value);
    }
    /// <summary>
    /// Each Add copies the whole array to make room for one more value.
    /// </summary>
    public void Add(object value)
    {
      var newValues = new string[_values.Length + 1];
      Array.Copy(_values, newValues, _values.Length);
      newValues[_values.Length] = GetValue(value);
      _values = newValues;
    }
    public override string ToString()
    {
      var values = string.Empty;
      for (int i = 0; i < _values.Length; i++)
      {
        // A comma goes before every value except the first, so Gen("id",1) and Add(2) give " WHERE
        // [id] IN (1,2)".
        if (!string.IsNullOrEmpty(values))
          values += ",";
        values += _values[i];
      }

      var tNot = IsNot ? " NOT " : " ";
      return " WHERE [" + _column + "]" + tNot + "IN (" + values + ")";
    }
  }
  public sealed class LikeSelector : BaseWhereSelector, IWhereSelector
  {
    public string SQLCommand { get { return ToString(); } }
    private readonly string _column;
    private readonly string _value;
    /// <summary>
    /// '@' is sent as the ESCAPE character, so a pattern that needs a literal % or _ must put '@'
    /// before it.
    /// </summary>
    public char EscapeChar { get { return '@'; } }
    public Boolean IsNot { get; set; }
    private LikeSelector() { }
    private LikeSelector(string column, string value)
    {
      _column = column.ToLower();
      // The pattern goes through GetValue, so it is quoted and its quotes are doubled, but % and _
      // are kept as wildcards.
      _value = GetValue(value);
    }
    public static LikeSelector Gen(string column, string value)
    {
      return new LikeSelector(column, value);
    }
    public override string ToString()
    {
      var tNot = IsNot ? " NOT " : " ";
      // For example, Gen("Name","a%") gives " WHERE [name] LIKE 'a%' ESCAPE '@'".
      return String.Format(" WHERE [{0}]{1}LIKE {2} ESCAPE '{3}'", _column, tNot, _value, EscapeChar);
    }
  }
  public sealed class GlobSelector : BaseWhereSelector, IWhereSelector
  {
    public string SQLCommand { get { return ToString(); } }
    private readonly string _column;
    private readonly string _value;
    public Boolean IsNot { get; set; }
    private GlobSelector() { }
    private GlobSelector(string column, string value)
    {
      _column = column.ToLower();
      // The pattern is quoted the same way as in LikeSelector, but no ESCAPE clause is added.
      _value = GetValue(value);
    }
    public static GlobSelector Gen(string column, string value)
    {
      return new GlobSelector(column, value);
    }
    public override string ToString()
    {
      var tNot = IsNot ? " NOT " : " ";
      // GLOB is case-sensitive and uses * and ? in place of % and _.
      return " WHERE [" + _column + "]" + tNot + "GLOB " + _value;
    }
  }
  public sealed class IsNullSelector : BaseWhereSelector, IWhereSelector
  {
    public string SQLCommand { get { return ToString(); } }
    private readonly string _column;
    public Boolean IsNot { get; set; }
    private IsNullSelector() { }
    private IsNullSelector(string column)
    {
      _column = column.ToLower();
    }
    public static IsNullSelector Gen(string column)
    {
      return new IsNullSelector(column);
    }
    public override string ToString()
    {
      var tNot = IsNot ? " NOT " : " ";
      // No value is stored, so the clause is " WHERE [col] IS NULL", or IS NOT NULL when IsNot is
      // set.
      return " WHERE [" + _column + "] IS" + tNot + "NULL";
    }
  }
  public sealed class OrderBySelector
  {
    public string SQLCommand { get { return ToString(); } }
    private string[] _columns = new string[1];
    private string[] _bys = new string[1];
    private OrderBySelector() { }
    private OrderBySelector(string column, OrderBy by)
    {
      _columns[0] = column.ToLower();
      // The direction is the enum member's name in upper case, so OrderBy.ASC becomes ASC.
      _bys[0] = by.ToString().ToUpper();
    }
    public static OrderBySelector Gen(string column, OrderBy by = OrderBy.ASC)
    {
      return new OrderBySelector(column, by);
    }
    /// <summary>
    /// Later columns act as tie-breakers for the earlier ones, in the order they were added.
    /// </summary>
    public void Add(string column, OrderBy by)
    {
      var newColumns = new string[_columns.Length + 1];
      var newBys = new string[_bys.Length + 1];
      Array.Copy(_columns, newColumns, _columns.Length);
      Array.Copy(_bys, newBys, _bys.Length);
      newColumns[_columns.Length] = column.ToLower();
      newBys[_bys.Length] = by.ToString().ToUpper();
      _columns = newColumns;
      _bys = newBys;
    }
    public override string ToString()
    {
      var data = " ORDER BY";
      for (int i = 0; i < _columns.Length; i++)
      {
        // A comma separates the columns, so two entries give " ORDER BY [a] ASC, [b] DESC".
        if (data != " ORDER BY")
          data += ",";
        data += " [" + _columns[i] + "] " + _bys[i];
      }
      return data;
    }
  }
  /// <summary>
  /// A limit of zero or less adds no clause.
  /// </summary>
  public sealed class LimitSelector
  {
    public string SQLCommand { get { return ToString(); } }
    private readonly int _limit = 1;
    private LimitSelector() { }
    private LimitSelector(int limit)
    {
      _limit = limit;
    }
    public static LimitSelector Gen(int limit)
    {
      return new LimitSelector(limit);
    }
    public override string ToString()
    {
      if (_limit <= 0)
        return string.Empty;
      return String.Format(" LIMIT {0}", _limit);
    }
  }
  public sealed class OffsetSelector
  {
    public string SQLCommand { get { return ToString(); } }
    private readonly int _offset;
    private OffsetSelector() { }
    private OffsetSelector(int offset)
    {
      // Offsets count from 1, so Gen(1) adds no clause and Gen(11) skips 10 rows.
      _offset = offset - 1;
    }
    public static OffsetSelector Gen(int offset)
    {
      return new OffsetSelector(offset);
    }
    public override string ToString()
    {
      // Gen(0) or any lower value leaves a negative offset, so no clause is written.
      if (_offset < 0)
        return string.Empty;
      return String.Format(" OFFSET {0}", _offset);
    }
  }
}
