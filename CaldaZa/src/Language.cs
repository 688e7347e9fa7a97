/*
 * Translates form and control captions by caching rows from tblLangValue in one static dictionary,
 * keyed by form name or by "form.component". The static constructor resolves the language code
 * first, so every load query is filtered by it. LoadLangValues fills the cache for one form, and
 * the GetControlText overloads read from it. ClearDictionary empties the cache so the next load
 * queries the database again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace CaldaZa
{
    public static class Language
    {
        private static Dictionary<string, string> dictLang;
        /// <summary>
        /// Stays "ENG" when SetLangCode finds no matching language row or its query fails.
        /// </summary>
        private static string sLangCode = "ENG";
        public static string LangCode { get {
												return sLangCode; 
											}
									}
										

		static Language()
		{
			dictLang = new Dictionary<string, string>();
			cLog.DebugLog("Language.Language()");

			SetLangCode();
		}

        public static void LoadLangValues(string frmName)
        {
			DataTable dtbLangValues;
			Exception ex;
			cLog.DebugLog("Language.LoadLangValues", frmName);

			// A form counts as loaded only once its own key exists, and that key is added only
			// from a row whose component is empty.
			if (!dictLang.Keys.Contains(frmName))
			{
				if (CDBInterface.ExecSQLCommandToDataTable("select * from tblLangValue where lng_Code='"+EscapeSql(LangCode)+"' and lvl_Form='"+EscapeSql(frmName)+"'",
							out dtbLangValues, out ex))
				{
					foreach (DataRow drLangItem in dtbLangValues.Rows)
					{
						if (drLangItem["lvl_Component"].ToString() == "")
						{
							// Existing keys are skipped, so the first row read for a key wins and
							// Add never meets a duplicate.
							if (!dictLang.Keys.Contains(frmName))
								dictLang.Add(frmName, drLangItem["lvl_Value"].ToString());
						}
						else
						{
							if (!dictLang.Keys.Contains(frmName + "." + drLangItem["lvl_Component"].ToString()))
								dictLang.Add(frmName + "." + drLangItem["lvl_Component"].ToString(), 
									drLangItem["lvl_Value"].ToString());
						}
					}
				}
				else
					MessageBox.Show(ex.Message);
			}
        }

		public static void ClearDictionary() 
		{
			cLog.DebugLog("Language.ClearDictionary()");
			dictLang.Clear();
		}


        public static string GetControlText(string ctrlID, string ctrlText)
        {
            string sCaption = "";
            if (dictLang.Keys.Contains(ctrlID))    // translation exists
            {
                sCaption = dictLang[ctrlID];
            }
            else if (ctrlText.Length > 0)           // no translation, english phrase not empty
            {
                // The given text is cached under the ID, so this call returns an empty string and
                // later calls return it; for example, ("frmMain.btnOk", "OK") yields "" the first
                // time and "OK" after that.
                dictLang.Add(ctrlID, ctrlText);
            }
            return sCaption;
        }

        public static string GetControlText(string id)
        {
            string sCaption = "";
            if (dictLang.Keys.Contains(id))    // translation exists
            {
                sCaption = dictLang[id];
            }
            return sCaption;
        }

		private static void InsertIntoLangValues(string id, string value)
		{
			DataTable dtbLangValue;
			cLog.DebugLog("Language.InsertIntoLangValues", id, value);
			Exception ex;

			Dictionary<string, object> dictPar = new Dictionary<string, object>();
			// Splits at the first dot, so "frmMain.grid.Caption" stores form "frmMain" and
			// component "grid.Caption"; an ID without a dot gets an empty component.
			string[] ss = id.Split('.');
			dictPar.Add("lvl_Form", ss[0]);
			if (ss.Length == 1)
				dictPar.Add("lvl_Component", "");
			else
				dictPar.Add("lvl_Component", id.Substring(id.IndexOf('.') + 1));
			dictPar.Add("lng_Code", LangCode);
			dictPar.Add("lvl_Value", value);
			if (!CDBInterface.ExecStoredProcToDataTable("usp_langValueSet", dictPar,
				out dtbLangValue, out ex))
				MessageBox.Show(ex.Message);
		}

		/// <summary>
		/// gets from DB language code of current language
		/// </summary>
		public static void SetLangCode()
		{
			cLog.DebugLog("Language.SetLangCode()");

			DataTable dtbLangValue;
			Exception ex=null;
			if (!CDBInterface.ExecSQLCommandToDataTable("select lng_Code from tblLanguage where lng_Name = '" + 
						EscapeSql(cParameterWrapper.Language) + "'", out dtbLangValue, out ex))
				MessageBox.Show(ex.Message);
			else if (dtbLangValue.Rows.Count > 0)
				sLangCode = dtbLangValue.Rows[0][0].ToString();
		}

		/// <summary>
		/// Doubles each apostrophe so the value fits inside the quoted SQL literals, turning it's
		/// into it''s; null passes through unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
