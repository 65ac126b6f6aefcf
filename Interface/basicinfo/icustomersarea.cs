/*
 * Declares customer-area data access over modcustomersarea. Add and Update return a bool, Delete
 * returns an int, and GetModel works by custareaID. The lists take a string condition. GetNumber
 * and GetCode each take a SQL string and return a string. UpdateCode and UpdateList re-code one
 * area or its children under a parent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using SYS.Cmn;
using SYS.Model.basicinfo;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllcustomersarea.
    /// </summary>
    public interface icustomersarea
    {
        bool Add(modcustomersarea model);
        bool Update(modcustomersarea model);
        int Delete(string custareaID);
        modcustomersarea GetModel(string custareaID);
        DataSet GetList(string strWhere);
        DataTable GetDataTable(string strWhere);
        /// <summary>
        /// Both this method and GetCode take a whole SQL statement as their input string.
        /// </summary>
        string GetNumber(string strSql);
        string GetCode(string strSql);
        /// <summary>
        /// Takes the area's own new code together with its parent's code.
        /// </summary>
        int UpdateCode(string CustomerareaID, string Customerarea_code, string PCustomerarea_code);
        int UpdateList(SYS.Model.basicinfo.modcustomersarea vmodcustomersarea, string ParentID);
    }
}
