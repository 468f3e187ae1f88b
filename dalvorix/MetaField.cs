/*
 * Wraps one column of a DataTable together with metadata: a coarse type category, a maximum length
 * taken from a schema table, and a default read from the meta_def table. Populate maps the
 * column's .NET type to an eDataTypes value and then calls checkDefaults, which needs FieldName to
 * be set first. The field's value lives in one private string, theValue. The Value, AsString,
 * AsInteger, AsDouble, AsDateTime and AsCurrency properties all read or write that string, parsing
 * it on read and returning a fixed fallback when parsing fails.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// MetaField: Abstraction of a Database Field, including added MetaData, such as 
    /// Default, Type and Max/Min Values.
    /// </summary>
    public class MetaField
    {
        public Type DataType;
        public string FieldName = "";
        public int FieldSize = 0;
        public int ControlID = 0;
        private string theValue = "";
        
        public string Default = "";
        /// <summary>
        /// Clamp limits used by the AsInteger and AsDouble setters; for AsInteger the defaults
        /// never bind, since every int lies between them.
        /// </summary>
        public double MinValue = -9e+99;
        public double MaxValue = 9e+99;
        /// <summary>
        /// A fresh instance starts as dtString, so a column type that Populate does not match, such
        /// as Boolean, keeps the string behaviour in Value.
        /// </summary>
        public StaticUtils.eDataTypes eDataType = StaticUtils.eDataTypes.dtString;
        /// <summary>
        /// Static, so changing it affects every MetaField; the default F2 formats 3.14159 as 3.14
        /// in the current culture.
        /// </summary>
        public static string DoubleFormatString = "{0:F2}";
        /// <summary>
        /// Copied from the schema table's column at colindex, not from the data column passed to
        /// Populate.
        /// </summary>
        public int MaxLength = 0;

        public MetaField(int colindex, DataColumn column,int table,  DataTable[] schema)
        {
            Populate(colindex, column,table, schema);
        }
        /// <summary>
        /// colindex picks the column in schema[0] whose MaxLength is copied, and table is the
        /// metatable_id used for the default lookup. If schema[0] lacks that column, the exception
        /// goes to StaticUtils.handleError and the rest, including the default lookup, is skipped.
        /// </summary>
        public void Populate(int colindex, DataColumn column,int table,  DataTable[] schema)
        {
            try
            {
                DataType = column.DataType;
                MaxLength = schema[0].Columns[colindex].MaxLength;

                // The lowercased full type name is compared, e.g. typeof(int) gives system.int32
                // and maps to dtInteger; Decimal maps to dtCurrency rather than dtFloat.
                string s = DataType.ToString().ToLower();
                if (s.CompareTo("system.int32") == 0)
                {
                    eDataType = StaticUtils.eDataTypes.dtInteger;
                }
                else
                {
                    if ((s.CompareTo("system.double") == 0))
                    {
                        eDataType = StaticUtils.eDataTypes.dtFloat;
                    }
                    else
                    {
                        if ((s.CompareTo("system.string") == 0))
                        {
                            eDataType = StaticUtils.eDataTypes.dtString;
                        }
                        else
                        {
                            if ((s.CompareTo("system.datetime") == 0))
                            {
                                eDataType = StaticUtils.eDataTypes.dtDate;
                            }
                            else
                            {
                                if ((s.CompareTo("system.currency") == 0))
                                {
                                    eDataType = StaticUtils.eDataTypes.dtCurrency;
                                }
                                else
                                {
                                    if ((s.CompareTo("system.decimal") == 0))
                                    {
                                        eDataType = StaticUtils.eDataTypes.dtCurrency;
                                    }
                                }
                            }
                        }
                    }
                }
                // Must be set before checkDefaults, which builds its query from FieldName.
                FieldName = column.ColumnName;
                checkDefaults(table);
            }
            catch (Exception e)
            {
                StaticUtils.handleError("MetaField.Populate", e, "");
            }
        }
        /// <summary>
        /// Copies meta_def_value from the first matching row into Default; if no row matches,
        /// Default keeps its current value. Single quotes in the name are doubled, so a field named
        /// it's becomes it''s in the SQL literal.
        /// </summary>
        private void checkDefaults(int table)
        {
            StringBuilder s = new StringBuilder(StaticUtils.getSelectPrefix("meta_def"));
            s.Append(" where metatable_id=");
            s.Append(table);
            s.Append(" and meta_def_field='");
            s.Append(FieldName.Replace("'", "''"));
            s.Append("'");
            DataTable t = AppGlobals.Connection.OpenTable(s);
            if (t.Rows.Count > 0)
            {
                Default = Convert.ToString(t.Rows[0]["meta_def_value"]);
            }
        }

        /// <summary>
        /// Holds the VALUE in a String Format No matter what the type.
        /// </summary>
        public string Value
        {
            // Float fields are reformatted through AsDouble on every read, so a stored abc reads
            // back as 0.00, and integer fields read as 0 when theValue does not parse; other types
            // return the raw string.
            get
            {
                if (eDataType == StaticUtils.eDataTypes.dtFloat)
                {
                    if (DoubleFormatString.Length > 0)
                        return string.Format(DoubleFormatString, AsDouble);

                    return Convert.ToString(AsDouble);
                }
                else
                    if (eDataType == StaticUtils.eDataTypes.dtInteger)
                        return Convert.ToString(AsInteger);
                    else
                        return theValue;
            }
            set
            {
                // A null becomes empty; for a float field the empty string then fails to convert
                // and is stored as 0.
                if (value == null)
                    value = "";
                if (eDataType == StaticUtils.eDataTypes.dtFloat)
                {
                    try
                    {
                        // Example: setting 2.5 stores 2.50 with the default format; unlike the
                        // AsDouble setter, no MinValue/MaxValue clamp is applied here.
                        theValue = string.Format(DoubleFormatString, Convert.ToDouble(value));
                    }
                    catch (Exception)
                    {
                        theValue = "0";
                    }
                }
                else
                    theValue = value;
            }
        }
        public DateTime AsDateTime
        {
            get
            {
                try
                {
                    // A value that does not parse as a date yields the current time instead of an
                    // error.
                    return Convert.ToDateTime(Value);
                }
                catch (Exception)
                {
                    return DateTime.Now;
                }
            }
            set
            {
                // Convert.ToString writes the date in the current culture's format, which the
                // getter's Convert.ToDateTime reads back under the same culture.
                Value = Convert.ToString(value);
            }
        }
        public Decimal AsCurrency
        {
            get
            {
                // The double is clamped to the Decimal range before conversion, because new
                // Decimal(double) throws outside it; the limits as doubles round past the range.
                double t = AsDouble;
                if (t <= (double)Decimal.MinValue)
                    return Decimal.MinValue;
                if (t >= (double)Decimal.MaxValue)
                    return Decimal.MaxValue;
                // Example: an AsDouble of 12.5 gives 12.5m, and an unparseable theValue gives 0
                // through AsDouble.
                return new Decimal(t);
            }
        }
        public int AsInteger
        {
            get
            {
                try
                {
                    // Parses theValue directly rather than Value, so a float field holding 2.50
                    // fails to convert and yields 0.
                    return Convert.ToInt32(theValue);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                try
                {
                    // The int is compared with the double limits; when one of them binds, theValue
                    // receives that double's string form.
                    if (value < MinValue)
                        theValue = Convert.ToString(MinValue);
                    else
                        if (value > MaxValue)
                            theValue = Convert.ToString(MaxValue);
                        else
                            theValue = Convert.ToString(value);
                }
                catch (Exception)
                {
                    theValue = "0";
                }

            }
        }
        public double AsDouble
        {
            get
            {
                try
                {
                    // Parses in the current culture, the same culture string.Format used when the
                    // setters stored the value.
                    return Convert.ToDouble(theValue);
                }
                catch (Exception)
                {
                    return 0;
                }

            }
            set
            {
                try
                {
                    // Example: with MaxValue set to 100, assigning 250 stores 100.00.
                    if (value < MinValue)
                        theValue = string.Format(DoubleFormatString, MinValue);
                    else
                        if (value > MaxValue)
                            theValue = string.Format(DoubleFormatString, MaxValue);
                        else
                            theValue = string.Format(DoubleFormatString, value);
                }
                catch (Exception)
                {
                    // Reached if string.Format rejects DoubleFormatString; the fallback here is
                    // 0.0, not the 0 used elsewhere.
                    theValue = "0.0";
                }
            }
        }
        /// <summary>
        /// Bypasses all formatting and clamping and reads or writes theValue as is; unlike the
        /// Value setter, a null assigned here is stored as null.
        /// </summary>
        public string AsString
        {
            get
            {
                return theValue;
            }
            set
            {
                theValue = value;
            }
        }
    }
}
