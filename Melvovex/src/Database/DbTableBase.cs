/*
 * Maps a derived class to a database table through reflection. The table takes the lowercased type
 * name, and each property marked with DbColumnAttribute becomes a lowercased column, with Id as
 * the autoincrement key. The command methods build SQL text by joining formatted values into a
 * string, and Map fills the properties back from an IDataReader row. The write and read
 * conversions therefore have to stay paired: DateTime as quoted ticks, bool as 1 or 0, enums as
 * ints, int lists joined by ';', and Xyz through its ToString and a comma split.
 */
using Melvovex.Calc;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Melvovex.Database
{
  public abstract class DbTableBase
  {
    /// <summary>
    /// Id is marked as an INTEGER column so that Map reads it back, but every other method filters
    /// it out by name and handles it separately as the row key.
    /// </summary>
    [DbColumnAttribute(Column = DbColumn.INTEGER)]
    public int Id { get; internal set; }
    /// <summary>
    /// Builds a value-based hash by XOR-ing the hash of each column value other than Id, for
    /// derived types that override GetHashCode together with IsSameTable.
    /// </summary>
    protected int GenerateHashCode()
    {
      var hashCode = 0;
      foreach (var i in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
      {
        var obj = i.GetValue(this, null);
        hashCode ^= obj.GetHashCode();
      }
      return hashCode;
    }
    /// <summary>
    /// Returns false for a different runtime type, then compares each column value other than Id in
    /// turn and stops at the first mismatch.
    /// </summary>
    protected bool IsSameTable(DbTableBase table)
    {
      if (table.GetType() != GetType())
        return false;
      foreach (var prop in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
      {
        var value1 = prop.GetValue(this, null);
        var value2 = prop.GetValue(table, null);
        // Any enumerable column is treated as a list of ints and compared regardless of order, so
        // {3,1} matches {1,3}. A string property is compared as a plain value instead.
        if (prop.PropertyType != typeof(string) && prop.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
        {
          var l = (new List<int>((IEnumerable<int>)value1));
          var r = (new List<int>((IEnumerable<int>)value2));
          if (l.Count != r.Count)
            return false;
          l.Sort();
          r.Sort();
          for (var i = 0; i < l.Count; i++)
          {
            if (!l[i].Equals(r[i]))
              return false;
          }
        }
        else if (!value1.Equals(value2))
          return false;
      }
      return true;
    }
    /// <summary>
    /// Equality and hashing compare references here, and the operators below go through Equals, so
    /// they follow whatever a derived type overrides.
    /// </summary>
    public override bool Equals(object obj) { return base.Equals(obj); }
    public override int GetHashCode() { return base.GetHashCode(); }
    /// <summary>
    /// Two nulls count as equal and a single null as unequal; the casts to object stop these checks
    /// from calling this operator again.
    /// </summary>
    public static bool operator ==(DbTableBase lhs, DbTableBase rhs)
    {
      if (((object)lhs) == null)
      {
        if (((object)rhs) == null)
          return true;
        return false;
      }
      if (((object)rhs) == null)
        return false;
      return lhs.Equals(rhs);
    }
    public static bool operator !=(DbTableBase lhs, DbTableBase rhs)
    {
      if (((object)lhs) == null)
      {
        if (((object)rhs) == null)
          return false;
        return true;
      }
      if (((object)rhs) == null)
        return true;
      return !lhs.Equals(rhs);
    }
    /// <summary>
    /// Properties whose value is null are left out of both the column list and the value list, so
    /// those columns are not named in the statement.
    /// </summary>
    internal string GetInsertCommand()
    {
      var columns = "";
      var values = "";
      foreach (var i in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
      {
        var val = i.GetValue(this, null);
        if (val != null)
        {
          columns += "[" + i.Name.ToLower() + "]";
          // String is tested before the IEnumerable branch because string also implements
          // IEnumerable; its quotes are doubled before wrapping, so it's becomes 'it''s'.
          if (i.PropertyType == typeof(string))
            values += ToDbString(val.ToString().Replace("'", "''"));
          else if (i.PropertyType == typeof(DateTime))
            values += ToDbString(((DateTime)val).Ticks);
          else if (i.PropertyType == typeof(bool))
            values += ((bool)val) ? "1" : "0";
          else if (i.PropertyType == typeof(Xyz))
            values += ToDbString(((Xyz)val).ToString());
          else if (i.PropertyType.IsEnum)
            values += ((int)val).ToString();
          else if (i.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
            values += ToDbString(String.Join(";", (IEnumerable<int>)val));
          else if (i.PropertyType == typeof(double))
          {
            if (((double)val).IsEmpty())
              values += 1e-37.ToString(CultureInfo.InvariantCulture);
            else
              values += ((double)val).ToString(CultureInfo.InvariantCulture);
          }
          else
            values += val.ToString();
          columns += ",";
          values += ",";
        }
      }
      // Each entry was followed by a comma, and the last one is trimmed here, so "[name],[count],"
      // becomes "[name],[count]".
      columns = columns.TrimEnd(',');
      values = values.TrimEnd(',');
      // For a type Part with Name "a" and Count 2 this gives INSERT INTO [part] ([name],[count])
      // VALUES('a',2), in the order in which reflection returns the properties.
      return String.Format("INSERT INTO [{0}] ({1}) VALUES({2})", GetType().Name.ToLower(), columns, values);
    }
    /// <summary>
    /// Unlike the insert, this writes every column other than Id with the same conversions and
    /// selects the row by its current Id.
    /// </summary>
    internal string GetUpdateCommand()
    {
      string data = "";
      foreach (var i in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
      {
        data += "[" + i.Name.ToLower() + "]=";
        var val = i.GetValue(this, null);
        if (i.PropertyType == typeof(string))
          data += ToDbString(val.ToString().Replace("'", "''"));
        else if (i.PropertyType == typeof(DateTime))
          data += ToDbString(((DateTime)val).Ticks);
        else if (i.PropertyType == typeof(bool))
          data += ((bool)val) ? "1" : "0";
        else if (i.PropertyType == typeof(Xyz))
          data += ToDbString(((Xyz)val).ToString());
        else if (i.PropertyType.IsEnum)
          data += ((int)val).ToString();
        else if (i.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
          data += ToDbString(String.Join(";", (IEnumerable<int>)val));
        else if (i.PropertyType == typeof(double))
        {
          if (((double)val).IsEmpty())
            data += 1e-37.ToString(CultureInfo.InvariantCulture);
          else
            data += ((double)val).ToString(CultureInfo.InvariantCulture);
        }
        else
          data += val.ToString();
        data += ",";
      }
      data = data.TrimEnd(',');
      // For example: UPDATE [part] SET [name]='a',[count]=2 WHERE [id] = 5.
      return String.Format("UPDATE [{0}] SET {1} WHERE [{2}] = {3}", GetType().Name.ToLower(), data, "Id".ToLower(), Id);
    }
    /// <summary>
    /// Targets the row by Id, which Map or SetId must have set beforehand.
    /// </summary>
    internal string GetDeleteCommand()
    {
      return String.Format("DELETE FROM [{0}] WHERE [{1}] = {2}", GetType().Name.ToLower(), "Id".ToLower(), Id);
    }
    internal string GetSelectCommand()
    {
      return "SELECT * FROM [" + GetType().Name.ToLower() + "]";
    }
    /// <summary>
    /// Builds an ALTER TABLE ... ADD statement for the marked property whose name matches exactly,
    /// or returns an empty string when no marked property has that name.
    /// </summary>
    internal string GetAddColumnCommand(string column)
    {
      var personProperties = GetType().GetProperties().Where(p => p.IsDefined(typeof(DbColumnAttribute), false) && p.Name == column);
      var prop = personProperties.FirstOrDefault();
      if (prop != null)
      {
        var sql = "ALTER TABLE [" + GetType().Name.ToLower() + "" + "] ADD [" + prop.Name.ToLower() + "] ";
        var attr = prop.CustomAttributes.First(x => x.AttributeType == typeof(DbColumnAttribute));
        var isNotNull = false;
        var isString = false;
        var isBoolean = false;
        var isEnum = false;
        var isDateTime = false;
        var isPoint3d = false;
        var isList = false;
        // Only the Column argument sets the is* flags, so the DEFAULT formatting under IsNotNull
        // depends on Column being visited earlier in this loop.
        foreach (var arg in attr.NamedArguments)
        {
          switch (arg.MemberName)
          {
            case "Column":
              switch ((DbColumn)arg.TypedValue.Value)
              {
                case DbColumn.INTEGER: sql += "INTEGER "; break;
                case DbColumn.TEXT: sql += "VARCHAR "; isString = true; break;
                case DbColumn.TEXT12: sql += "VARCHAR(12) "; isString = true; break;
                case DbColumn.TEXT16: sql += "VARCHAR(16) "; isString = true; break;
                case DbColumn.REAL: sql += "REAL "; break;
                case DbColumn.BOOLEAN: sql += "INTEGER "; isBoolean = true; break;
                case DbColumn.DATETIME: sql += "VARCHAR "; isDateTime = true; break;
                case DbColumn.ENUM: sql += "INTEGER "; isEnum = true; break;
                case DbColumn.POINT3D: sql += "VARCHAR "; isPoint3d = true; break;
                case DbColumn.LIST: sql += "VARCHAR "; isList = true; break;
              }
              break;
            case "IsNotNull":
              if ((bool)arg.TypedValue.Value)
              {
                // The default for the NOT NULL column comes from this instance's current property
                // value, so existing rows receive it; Xyz and list columns use fixed defaults
                // instead.
                sql += "NOT NULL DEFAULT ";
                if (isString)
                  sql += String.Format("'{0}'", Convert.ToString(prop.GetValue(this)).Replace("'", "''"));
                else if (isDateTime)
                  sql += String.Format("'{0}'", ((DateTime)prop.GetValue(this)).Ticks);
                else if (isBoolean)
                {
                  var val = ((bool)prop.GetValue(this)) ? "1" : "0";
                  sql += val;
                }
                else if (isEnum)
                  sql += String.Format("{0}", (int)prop.GetValue(this));
                else if (isPoint3d)
                  sql += "'" + 1e-37.ToString(CultureInfo.InvariantCulture) + "," + 1e-37.ToString(CultureInfo.InvariantCulture) + "," + 1e-37.ToString(CultureInfo.InvariantCulture) + "'";
                else if (isList)
                  sql += "''";
                else
                  sql += String.Format("{0}", prop.GetValue(this));
              }
              break;
            // IsUnique is ignored here, so an added column never gets UNIQUE.
            case "IsUnique":
              break;
          }
        }
        return sql;
      }
      return "";
    }
    /// <summary>
    /// Returns only the column definitions in parentheses, starting with the id key, for example
    /// "([id] INTEGER PRIMARY KEY AUTOINCREMENT,[name] VARCHAR NOT NULL )"; the CREATE TABLE
    /// keyword and the table name are not included.
    /// </summary>
    internal string GetCreateTableCommand()
    {
      string data = "[" + "Id".ToLower() + "] INTEGER PRIMARY KEY AUTOINCREMENT,";
      foreach (var i in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
      {
        data += "[" + i.Name.ToLower() + "] ";
        var attr = i.CustomAttributes.First(x => x.AttributeType == typeof(DbColumnAttribute));
        // DATETIME, POINT3D and LIST columns are declared as VARCHAR because their values are
        // stored as text, while BOOLEAN and ENUM are declared as INTEGER.
        foreach (var arg in attr.NamedArguments)
        {
          switch (arg.MemberName)
          {
            case "Column":
              switch ((DbColumn)arg.TypedValue.Value)
              {
                case DbColumn.INTEGER: data += "INTEGER "; break;
                case DbColumn.TEXT: data += "VARCHAR "; break;
                case DbColumn.TEXT12: data += "VARCHAR(12) "; break;
                case DbColumn.TEXT16: data += "VARCHAR(16) "; break;
                case DbColumn.REAL: data += "REAL "; break;
                case DbColumn.BOOLEAN: data += "INTEGER "; break;
                case DbColumn.DATETIME: data += "VARCHAR "; break;
                case DbColumn.ENUM: data += "INTEGER "; break;
                case DbColumn.POINT3D: data += "VARCHAR "; break;
                case DbColumn.LIST: data += "VARCHAR "; break;
              }
              break;
            case "IsNotNull":
              if ((bool)arg.TypedValue.Value)
                data += "NOT NULL ";
              break;
            case "IsUnique":
              if ((bool)arg.TypedValue.Value)
                data += "UNIQUE ";
              break;
          }
        }
        data += ",";
      }
      data = data.TrimEnd(',');
      return "(" + data + ")";
    }
    /// <summary>
    /// Id is not excluded here, so it is read from the id column along with the rest; a property of
    /// a type not tested below keeps its current value.
    /// </summary>
    internal void Map(IDataReader reader)
    {
      foreach (var i in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false)))
      {
        // int and string are tested before the IEnumerable branch because string implements
        // IEnumerable; an enum is parsed from its stored integer, so 2 becomes the member whose
        // value is 2.
        if (i.PropertyType == typeof(int))
          i.SetValue(this, ToInt(reader[i.Name.ToLower()]));
        else if (i.PropertyType == typeof(string))
          i.SetValue(this, ToString(reader[i.Name.ToLower()]));
        else if (i.PropertyType == typeof(DateTime))
          i.SetValue(this, ToDateTime(reader[i.Name.ToLower()]));
        else if (i.PropertyType == typeof(bool))
          i.SetValue(this, ToBoolean(reader[i.Name.ToLower()]));
        else if (i.PropertyType == typeof(double))
          i.SetValue(this, ToDouble(reader[i.Name.ToLower()]));
        else if (i.PropertyType.IsEnum)
          i.SetValue(this, Enum.Parse(i.PropertyType, ToInt(reader[i.Name.ToLower()]).ToString()));
        else if (i.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
          i.SetValue(this, ToEnumerable(reader[i.Name.ToLower()]));
        else if (i.PropertyType == typeof(Xyz))
          i.SetValue(this, ToPoint3D(reader[i.Name.ToLower()]));
      }
    }
    protected int ToInt(object column)
    {
      return Convert.ToInt32(column);
    }
    protected string ToString(object column)
    {
      return Convert.ToString(column);
    }
    protected DateTime ToDateTime(object colulmn)
    {
      return new DateTime(Convert.ToInt64(colulmn));
    }
    /// <summary>
    /// Mirrors the write side: a read value for which IsEmpty is true comes back as 1e-37.
    /// </summary>
    protected double ToDouble(object column)
    {
      var val = Convert.ToDouble(column);
      return val.IsEmpty() ? 1e-37 : val;
    }
    /// <summary>
    /// Only a stored 1 reads as true; 0 and any other integer read as false.
    /// </summary>
    protected bool ToBoolean(object column)
    {
      return Convert.ToInt32(column) == 1;
    }
    /// <summary>
    /// Wraps the value in single quotes without escaping it, so the string callers double any
    /// quotes first.
    /// </summary>
    protected string ToDbString(object val)
    {
      return "'" + val.ToString() + "'";
    }
    /// <summary>
    /// Splits on commas and parses the first three parts, putting 1e-37 in place of any part that
    /// fails, so "1,abc,3" gives (1, 1e-37, 3).
    /// </summary>
    protected Xyz ToPoint3D(object column)
    {
      var strs = Convert.ToString(column).Split(',');
      double x;
      x = double.TryParse(strs[0], out x) ? x : 1e-37;
      double y;
      y = double.TryParse(strs[1], out y) ? y : 1e-37;
      double z;
      z = double.TryParse(strs[2], out z) ? z : 1e-37;
      return new Xyz(x, y, z);
    }
    /// <summary>
    /// Parts that are not integers are skipped, so "3;x;5" gives [3,5] and an empty string gives an
    /// empty list.
    /// </summary>
    protected IEnumerable<int> ToEnumerable(object column)
    {
      var vals = new List<int>();
      foreach(var i in Convert.ToString(column).Split(';'))
      {
        int val;
        if (int.TryParse(i, out val))
          vals.Add(val);
      }
      return vals;
    }
    /// <summary>
    /// Lets derived types set Id, whose setter is internal.
    /// </summary>
    protected void SetId(int id)
    {
      Id = id;
    }
  }
}
