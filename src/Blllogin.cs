/*
 * Wraps login lookups by choosing a MySQL or SQL Server data object from the type string given to
 * the constructor, then passing user, menu and page-permission requests to it. Every method reads
 * the dal field that the constructor sets, so the constructor must run first.
 */
using System; 
using System.Collections.Generic; 
using System.Data; 
using SYS.Interface; 
using SYS.Factory; 
using SYS.Cmn; 
using SYS.Model.SysPubvar;
using SYS.Model;


namespace SYS.Bll 
{ 
    public class Blllogin 
    { 
       /// <summary>
       /// Set once in the constructor and never replaced, so the database kind stays fixed for the
       /// life of the instance.
       /// </summary>
       private readonly Ilogin dal;
       public Blllogin(string type)
       {
           // The type is upper-cased before the compare, so "mysql" and "MySql" both select the
           // MySQL class. Any other value selects the SQL Server class.
           if (type.ToUpper() == "MYSQL")
           {
               dal = (Ilogin)Faclogin.CreateObject("MySql.dacmylogin");
           }
           else
           {
               dal = (Ilogin)Faclogin.CreateObject("MsSql.dacmslogin"); 
           } 
       } 
        /// <summary>
        /// 根据用户的ID获取当前用户的个人信息 
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public SessionInfo GetUserByUserID(string userid)
        {
            try
            {
                // The id goes through Util.SinglequotesToDouble before the query. Any exception
                // from the data layer is rethrown as a new Exception that carries only the
                // original message.
                return dal.GetUserByUserID(Util.SinglequotesToDouble(userid));
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        //分页菜单
        public IList<MFuntionMenu> GetSysuserMenuLimits_Page(string UserId, string RuleId)
        {
            return dal.GetSysuserMenuLimits_Page(UserId, RuleId);
        }

        //分页菜单权限
        public IList<MPageFunLimits> GetSysuserPageFunLimits_Page(string spUserId, string spPageName)
        {
            return dal.GetSysuserPageFunLimits_Page(spUserId, spPageName);
        }

        //移动门户
        public DataTable GetSysuserMenuLimitsPage(string spUserId)
        {
            return dal.GetSysuserMenuLimitsPage(spUserId);
        }

    } 
} 
