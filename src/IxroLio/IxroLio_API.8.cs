/*
 * Builds UPDATE and SELECT statements against a named SQL Server table and runs them on the shared
 * connection held in m_Galralix_SqlConnection. Each public method follows the same path: check the
 * table name, check array shapes where arrays are given, call IsSQLTable_Exist, build the
 * statement from the bracketed name plus a fragment from GetSQLStr_Update or GetSQLStr_SetValue,
 * then execute it. No method throws to its caller; each one catches exceptions, writes a message
 * to m_Galralix_LastError and returns false, so callers must read that field after a false result.
 * Nothing here opens the connection, and every path ends in ExecuteNonQuery or ExecuteReader,
 * which fail on a closed connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace IxroLio
{
	public partial class IxroLio_API : IDisposable
	{
		/// <summary>
		/// Updates rows from parallel arrays: column names, types and value strings for the modify
		/// part, and the same three for the condition part. Here modify types are IxroLio_DataType
		/// and condition types are int. Arguments are checked in parameter order, and the first
		/// failure sets m_Galralix_LastError with its 1-based ParamIndex. For example, three modify
		/// names with only two modify types stops at "ParamIndex:3" and never reaches the database.
		/// The bool result is marshalled as a one-byte value for native callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string[] ArrayColName_Modify, IxroLio_DataType[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, int[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsAddCondition)
		{
			bool result;
			try
			{
				// A null TableName makes Trim throw NullReferenceException, and the catch below
				// returns false with the runtime's message instead of this text. A whitespace-only
				// name such as "  " trims to "" and is rejected here.
				if (TableName.Trim() == "")
				{
					// ParamIndex counts parameters from one in declaration order, so a caller can
					// map the message back to the failing argument.
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					// The name array sets the count that the two arrays after it must match. A
					// null array throws here and ends in the catch.
					int lengthModify = ArrayColName_Modify.Length;
					if (lengthModify == 0)
					{
						this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
						result = false;
					}
					else
					{
						int countModify = lengthModify;
						// Types and values must match the name count exactly, because all three
						// arrays are handed side by side to GetSQLStr_Update.
						if (ArrayColType_Modify.Length != countModify)
						{
							this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
							result = false;
						}
						else
						{
							if (ArrayColDataStr_Modify.Length != countModify)
							{
								this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
								result = false;
							}
							else
							{
								// The condition arrays get their own count, which need not equal
								// the modify count; two modify columns with one condition column
								// passes.
								int lengthCondition = ArrayColName_Condition.Length;
								if (lengthCondition == 0)
								{
									this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:5";
									result = false;
								}
								else
								{
									int countCondition = lengthCondition;
									if (ArrayColType_Condition.Length != countCondition)
									{
										this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:6";
										result = false;
									}
									else
									{
										if (ArrayColDataStr_Condition.Length != countCondition)
										{
											this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:7";
											result = false;
										}
										else
										{
											// Existence is checked only after every array check
											// succeeds, so shape errors are reported before
											// IsSQLTable_Exist is ever called.
											if (this.IsSQLTable_Exist(TableName))
											{
												// Closing brackets are doubled so the name stays one
												// bracketed identifier: a table named a]b becomes
												// [a]]b]. The trailing space separates the name from
												// the appended fragment.
												string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
												// Everything after the table name comes from
												// GetSQLStr_Update, which receives all seven
												// remaining arguments, IsAddCondition included,
												// unchanged.
												sqlStr += this.GetSQLStr_Update(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify, ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition);
												SqlCommand sqlCommand = new SqlCommand();
												sqlCommand.Connection = this.m_Galralix_SqlConnection;
												sqlCommand.CommandText = sqlStr;
												// The affected-row count is discarded, so true means
												// the statement ran without error, even if it
												// matched no rows.
												sqlCommand.ExecuteNonQuery();
												result = true;
											}
											else
											{
												this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
												result = false;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from the checks, IsSQLTable_Exist, GetSQLStr_Update or execution
				// lands here, and only its Message text is kept.
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same checks and statement as the first overload, but modify types are int and condition
		/// types are IxroLio_DataType. The call below therefore binds to the GetSQLStr_Update
		/// overload for that mix of type arrays.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string[] ArrayColName_Modify, int[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, IxroLio_DataType[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsAddCondition)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					int lengthModify = ArrayColName_Modify.Length;
					if (lengthModify == 0)
					{
						this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
						result = false;
					}
					else
					{
						int countModify = lengthModify;
						if (ArrayColType_Modify.Length != countModify)
						{
							this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
							result = false;
						}
						else
						{
							if (ArrayColDataStr_Modify.Length != countModify)
							{
								this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
								result = false;
							}
							else
							{
								int lengthCondition = ArrayColName_Condition.Length;
								// As in every array overload, an empty condition name array is
								// rejected with ParamIndex:5, so GetSQLStr_Update always receives
								// at least one condition column.
								if (lengthCondition == 0)
								{
									this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:5";
									result = false;
								}
								else
								{
									int countCondition = lengthCondition;
									if (ArrayColType_Condition.Length != countCondition)
									{
										this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:6";
										result = false;
									}
									else
									{
										if (ArrayColDataStr_Condition.Length != countCondition)
										{
											this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:7";
											result = false;
										}
										else
										{
											if (this.IsSQLTable_Exist(TableName))
											{
												string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
												sqlStr += this.GetSQLStr_Update(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify, ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition);
												SqlCommand sqlCommand = new SqlCommand();
												sqlCommand.Connection = this.m_Galralix_SqlConnection;
												sqlCommand.CommandText = sqlStr;
												sqlCommand.ExecuteNonQuery();
												result = true;
											}
											else
											{
												this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
												result = false;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Variant that takes both type arrays as int; the ParamIndex numbering and the non-empty
		/// rule for both name arrays are unchanged.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string[] ArrayColName_Modify, int[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, int[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsAddCondition)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					// A zero-length modify name array stops here with ParamIndex:2, before any
					// type or value array is read.
					int lengthModify = ArrayColName_Modify.Length;
					if (lengthModify == 0)
					{
						this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
						result = false;
					}
					else
					{
						int countModify = lengthModify;
						if (ArrayColType_Modify.Length != countModify)
						{
							this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
							result = false;
						}
						else
						{
							if (ArrayColDataStr_Modify.Length != countModify)
							{
								this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
								result = false;
							}
							else
							{
								int lengthCondition = ArrayColName_Condition.Length;
								if (lengthCondition == 0)
								{
									this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:5";
									result = false;
								}
								else
								{
									int countCondition = lengthCondition;
									if (ArrayColType_Condition.Length != countCondition)
									{
										this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:6";
										result = false;
									}
									else
									{
										if (ArrayColDataStr_Condition.Length != countCondition)
										{
											this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:7";
											result = false;
										}
										else
										{
											if (this.IsSQLTable_Exist(TableName))
											{
												string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
												sqlStr += this.GetSQLStr_Update(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify, ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition);
												SqlCommand sqlCommand = new SqlCommand();
												sqlCommand.Connection = this.m_Galralix_SqlConnection;
												sqlCommand.CommandText = sqlStr;
												sqlCommand.ExecuteNonQuery();
												result = true;
											}
											else
											{
												this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
												result = false;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Variant that takes both type arrays as IxroLio_DataType. Each of the four array
		/// overloads has its own copy of this validation, so any change to the order or messages
		/// must be made in all four.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string[] ArrayColName_Modify, IxroLio_DataType[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, IxroLio_DataType[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsAddCondition)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					int lengthModify = ArrayColName_Modify.Length;
					if (lengthModify == 0)
					{
						this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
						result = false;
					}
					else
					{
						int countModify = lengthModify;
						if (ArrayColType_Modify.Length != countModify)
						{
							this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
							result = false;
						}
						else
						{
							if (ArrayColDataStr_Modify.Length != countModify)
							{
								this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
								result = false;
							}
							else
							{
								int lengthCondition = ArrayColName_Condition.Length;
								if (lengthCondition == 0)
								{
									this.m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:5";
									result = false;
								}
								else
								{
									int countCondition = lengthCondition;
									if (ArrayColType_Condition.Length != countCondition)
									{
										this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:6";
										result = false;
									}
									else
									{
										if (ArrayColDataStr_Condition.Length != countCondition)
										{
											this.m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:7";
											result = false;
										}
										else
										{
											// A table that fails IsSQLTable_Exist is reported with
											// its name, not a ParamIndex, so the message shows
											// exactly the string the caller passed.
											if (this.IsSQLTable_Exist(TableName))
											{
												string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
												sqlStr += this.GetSQLStr_Update(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify, ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition);
												SqlCommand sqlCommand = new SqlCommand();
												sqlCommand.Connection = this.m_Galralix_SqlConnection;
												sqlCommand.CommandText = sqlStr;
												sqlCommand.ExecuteNonQuery();
												result = true;
											}
											else
											{
												this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
												result = false;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Updates one column in the row whose ID column equals DataID; here the column type is an
		/// int. Only TableName is checked, and ColName and ColDataStr go straight to
		/// GetSQLStr_SetValue, so empty or null values are handled by that method or by the server.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string ColName, int ColType, string ColDataStr, int DataID)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
						sqlStr += this.GetSQLStr_SetValue(ColName, ColType, ColDataStr);
						// DataID is written as a plain integer, so DataID 42 appends "WHERE
						// ID=42;". The table needs a column named ID, or the server rejects the
						// statement and the catch returns false.
						sqlStr += string.Format("WHERE ID={0};", DataID);
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = sqlStr;
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same single-row update by ID, but the column type is IxroLio_DataType, so the
		/// GetSQLStr_SetValue overload for that enum builds the fragment.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string ColName, IxroLio_DataType ColType, string ColDataStr, int DataID)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
						sqlStr += this.GetSQLStr_SetValue(ColName, ColType, ColDataStr);
						sqlStr += string.Format("WHERE ID={0};", DataID);
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = sqlStr;
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Updates using one modify column and one condition column, with the modify type as
		/// IxroLio_DataType and the condition type as int. Unlike the array overloads, nothing
		/// checks the column names or values before GetSQLStr_Update builds the text after the
		/// table name.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string ColName_Modify, IxroLio_DataType ColType_Modify, string ColDataStr_Modify, string ColName_Condition, int ColType_Condition, string ColDataStr_Condition)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
						// The six-argument GetSQLStr_Update takes no IsAddCondition flag; its
						// output alone decides what follows the table name.
						sqlStr += this.GetSQLStr_Update(ColName_Modify, ColType_Modify, ColDataStr_Modify, ColName_Condition, ColType_Condition, ColDataStr_Condition);
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = sqlStr;
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Single-column variant with the modify type as int and the condition type as
		/// IxroLio_DataType; the flow matches the overload above.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string ColName_Modify, int ColType_Modify, string ColDataStr_Modify, string ColName_Condition, IxroLio_DataType ColType_Condition, string ColDataStr_Condition)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
						sqlStr += this.GetSQLStr_Update(ColName_Modify, ColType_Modify, ColDataStr_Modify, ColName_Condition, ColType_Condition, ColDataStr_Condition);
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = sqlStr;
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Single-column variant with both types given as int.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string ColName_Modify, int ColType_Modify, string ColDataStr_Modify, string ColName_Condition, int ColType_Condition, string ColDataStr_Condition)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
						sqlStr += this.GetSQLStr_Update(ColName_Modify, ColType_Modify, ColDataStr_Modify, ColName_Condition, ColType_Condition, ColDataStr_Condition);
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = sqlStr;
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Single-column variant with both types given as IxroLio_DataType.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string ColName_Modify, IxroLio_DataType ColType_Modify, string ColDataStr_Modify, string ColName_Condition, IxroLio_DataType ColType_Condition, string ColDataStr_Condition)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						string sqlStr = string.Format("UPDATE [{0}] ", TableName.Replace("]", "]]"));
						sqlStr += this.GetSQLStr_Update(ColName_Modify, ColType_Modify, ColDataStr_Modify, ColName_Condition, ColType_Condition, ColDataStr_Condition);
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = sqlStr;
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Runs caller-supplied SQL text once TableName passes the blank and existence checks.
		/// TableName is never inserted into SQLStr, so the check only decides whether SQLStr runs;
		/// it does not tie the statement to that table.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool UpdateData(string TableName, string SQLStr)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						// A null or empty SQLStr makes ExecuteNonQuery throw
						// InvalidOperationException, which the catch turns into false.
						sqlCommand.CommandText = SQLStr;
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns an open reader over every row of the table named by TableNameCC; the method is
		/// marked unsafe because that parameter is a char pointer. Nothing here closes the reader,
		/// so the caller must close it. While it is open, the shared connection cannot run another
		/// command unless it allows multiple active result sets.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool QueryAllData(char* TableNameCC, ref SqlDataReader SqlDataReaderParam)
		{
			bool result;
			try
			{
				// tableName is whatever CC2S yields for the pointer, and from here the path
				// matches the string overload. An exception from CC2S is caught like any other.
				string tableName = CC2S(TableNameCC);
				if (tableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					// This branch does not assign SqlDataReaderParam, so the caller's variable
					// keeps its earlier value; the missing-table and exception branches set it to
					// null.
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(tableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = string.Format("SELECT * FROM [{0}] ", tableName.Replace("]", "]]"));
						// ExecuteReader leaves the reader open on the shared connection after the
						// method returns; true means only that the reader was created.
						SqlDataReaderParam = sqlCommand.ExecuteReader();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + tableName;
						SqlDataReaderParam = null;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				SqlDataReaderParam = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Loads the whole table into a new DataTable. DataTableParam is replaced on entry, before
		/// the try, so on any false return the caller holds an empty table rather than its previous
		/// one.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool QueryAllData(char* TableNameCC, ref DataTable DataTableParam)
		{
			DataTableParam = new DataTable();
			bool result;
			try
			{
				string tableName = CC2S(TableNameCC);
				if (tableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(tableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = string.Format("SELECT * FROM [{0}] ", tableName.Replace("]", "]]"));
						sqlCommand.ExecuteNonQuery();
						// SqlDataAdapter.Fill runs the SELECT and adds the returned columns and
						// rows to DataTableParam.
						new SqlDataAdapter(sqlCommand).Fill(DataTableParam);
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + tableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reader variant with the same steps and null-on-failure rules as the char* QueryAllData
		/// reader overload; a blank name again leaves the caller's reader as it was.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool QueryAllDataEx(char* TableNameCC, ref SqlDataReader SqlDataReaderParam)
		{
			bool result;
			try
			{
				string tableName = CC2S(TableNameCC);
				if (tableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(tableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = string.Format("SELECT * FROM [{0}] ", tableName.Replace("]", "]]"));
						SqlDataReaderParam = sqlCommand.ExecuteReader();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + tableName;
						SqlDataReaderParam = null;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				SqlDataReaderParam = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// DataTable variant with the same steps as the char* QueryAllData DataTable overload,
		/// including the fresh empty table assigned before any check.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool QueryAllDataEx(char* TableNameCC, ref DataTable DataTableParam)
		{
			DataTableParam = new DataTable();
			bool result;
			try
			{
				string tableName = CC2S(TableNameCC);
				if (tableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(tableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = string.Format("SELECT * FROM [{0}] ", tableName.Replace("]", "]]"));
						sqlCommand.ExecuteNonQuery();
						new SqlDataAdapter(sqlCommand).Fill(DataTableParam);
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + tableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// String-name reader overload with no CC2S step. The reader is set on success, set to null
		/// on a missing table or an exception, and left unchanged when the name is blank.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool QueryAllData(string TableName, ref SqlDataReader SqlDataReaderParam)
		{
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = string.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
						SqlDataReaderParam = sqlCommand.ExecuteReader();
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						SqlDataReaderParam = null;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				SqlDataReaderParam = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Fills a new DataTable from the table, with caller text appended after the FROM clause.
		/// QueryConditionStr is added as is: "WHERE ID&gt;5" gives "SELECT * FROM [t] WHERE
		/// ID&gt;5", and "" returns the whole table. A null QueryConditionStr concatenates as an
		/// empty string in C#.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool QueryAllData(string TableName, ref DataTable DataTableParam, string QueryConditionStr)
		{
			DataTableParam = new DataTable();
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						// The trailing space in the format string separates the bracketed name
						// from QueryConditionStr, so the condition text need not start with a
						// space.
						sqlCommand.CommandText = string.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]")) + QueryConditionStr;
						sqlCommand.ExecuteNonQuery();
						new SqlDataAdapter(sqlCommand).Fill(DataTableParam);
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// String-name overload that fills a fresh DataTable with every row of the table, using the
		/// same order of checks as the others.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool QueryAllData(string TableName, ref DataTable DataTableParam)
		{
			// Because this assignment comes before the try, a null or blank TableName still leaves
			// the caller with an empty, non-null table.
			DataTableParam = new DataTable();
			bool result;
			try
			{
				if (TableName.Trim() == "")
				{
					this.m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
					result = false;
				}
				else
				{
					if (this.IsSQLTable_Exist(TableName))
					{
						SqlCommand sqlCommand = new SqlCommand();
						sqlCommand.Connection = this.m_Galralix_SqlConnection;
						sqlCommand.CommandText = string.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
						sqlCommand.ExecuteNonQuery();
						new SqlDataAdapter(sqlCommand).Fill(DataTableParam);
						result = true;
					}
					else
					{
						this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.m_Galralix_LastError = ex.Message.ToString();
				result = false;
			}
			return result;
		}
	}
}
