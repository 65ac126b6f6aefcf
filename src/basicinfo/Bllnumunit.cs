/*
 * Business-layer class for measurement units. It covers existence checks, add, update, delete,
 * single-record and paged list reads, an old-to-new unit name update, and a name-duplication
 * check. The constructor binds one data-access object from the global DataTag, and each method
 * forwards to it unchanged. The field-permission method uses the shared user field-limits class
 * instead.
 */
using System;
using SYS.Interface;
using SYS.Interface.basicinfo;
using SYS.Model;
using SYS.Model.basicinfo;
using System.Data;
using SYS.Model.SysPubvar;

namespace SYS.Bll.basicinfo
{
	public class Bllnumunit
	{
		#region 私有变量
		private readonly inumunit dal;
		#endregion

		#region 构造函数
		public Bllnumunit( )
		{			
			String nDataTag = SYS.Cmn.SysCmnVar.DataTag;
			// Upper-casing makes the check case-insensitive. Any other tag, including an empty
			// one, picks the MsSql type, and a null tag throws.
			if (nDataTag.ToUpper() == "MYSQL")
			{
				dal = (inumunit)SYS.Factory.basicinfo.facnumunit.CreateObject("MySql.basicinfo.dacmynumunit");
			}
			else
			{
				dal = (inumunit)SYS.Factory.basicinfo.facnumunit.CreateObject("MsSql.basicinfo.dacmsnumunit");
			}
		}
		#endregion

		#region  成员方法

		/// <summary>
		/// 是否存在记录
		/// </summary>
		/// <param name="numunit_id"></param>
		/// <returns></returns>
		public bool Exists(string numunit_id)
		{
			return dal.Exists(numunit_id);
		}

		/// <summary>
		/// 添加记录
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public int Add(SYS.Model.basicinfo.modnumunit model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 修改记录
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public int Update(SYS.Model.basicinfo.modnumunit model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除记录
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public int Delete(SYS.Model.basicinfo.modnumunit model)
		{
			return dal.Delete(model);
		}

		/// <summary>
		/// 得到一个model
		/// </summary>
		/// <param name="numunit_id"></param>
		/// <returns></returns>
		public SYS.Model.basicinfo.modnumunit GetModel(string numunit_id)
		{
			return dal.GetModel(numunit_id);
		}

		/// <summary>
		/// 获得列表
		/// </summary>
		/// <param name="v_modelPage">分页参数</param>
		/// <returns></returns>
		public System.Data.DataTable GetList(SYS.Model.basicinfo.modnumunit model, modDataByPage v_modelPage)
		{
			// Both the filter model and the paging model are passed through; this layer does not
			// check the page values.
			return dal.GetList(model, v_modelPage);
		}
         /// <summary>
        /// 得到Json格式的计量单位界面字段权限信息
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
    
         public string GetnumunitField(string spUserID)
          {
            SysBase.bllSysuserFiledLimits dalFieldLimits = new SysBase.bllSysuserFiledLimits();
            return dalFieldLimits.GetSysUserFiledListJson("sp_numunitField", spUserID);
          }
         /// <summary>
         /// Old name, new name and inputer are forwarded unchanged. There is no check here that the
         /// two names differ.
         /// </summary>
         public int UpdateUnitList(string Old_UnitName, string New_UnitName, string Inputer)
         {
             return dal.UpdateUnitList(Old_UnitName, New_UnitName, Inputer);
         }
 
 
        /// <summary>
        /// Unlike Exists, which takes only an id, this passes a name, an id and a tag, and the data
        /// layer decides how they combine.
        /// </summary>
        public bool Exist(string numunit_name, string numunit_id,string tag)
        {
            return dal.Exist(numunit_name, numunit_id, tag);
        }
		#endregion
	}
}
