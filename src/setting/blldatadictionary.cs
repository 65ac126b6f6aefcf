/*
 * Business layer for the data dictionary. It picks the data class by SysCmnVar.DataTag and
 * forwards entry and type operations to it. Entry calls (add, update, delete, lookup, rename) use
 * moddataDictionary, while Update_List and Add_datatype use moddatatype, and Delete_List works by
 * type number. The only logic of its own is GetMaxId(string), which zero-pads the data class's
 * number to at least three digits. Write methods pass the inputer on to the data class.
 */
using SYS.Interface.setting;
using SYS.Model;
using SYS.Cmn;
using System.Data;
using SYS.Model.setting;
using SYS.Model.SysSettingMsg;

namespace SYS.Bll.setting
{
    /// <summary>
    /// 数据字典
    /// </summary>
    public class blldatadictionary
    {
        /// <summary>
        /// Set once in the constructor and shared by every method.
        /// </summary>
        private readonly idatadictionary dal;
        public blldatadictionary()
        {
            string DataTag = SysCmnVar.DataTag;
            // Case-insensitive MYSQL test; any other tag selects the SQL Server class.
            if (DataTag.ToUpper() == "MYSQL")
                dal = (idatadictionary)SYS.Factory.setting.facdatadictionary.CreateObject("MySql.setting.dacmydatadictionary");
            else
                dal = (idatadictionary)SYS.Factory.setting.facdatadictionary.CreateObject("MsSql.setting.dacmsdatadictionary");
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="dataValue"></param>
        /// <returns></returns>
        public bool Exists(string dataValue)
        {
            return dal.Exists(dataValue);
        }
        /// <summary>
        /// 获取最大的编码
        /// </summary>
        /// <param name="datatypeno"></param>
        /// <returns></returns>
        public string  GetMaxId(string datatypeno)
        {
            // The data class returns an int here. Only this overload formats the value, while
            // GetMaxId() returns the data class's string as is.
            int result = dal.GetMaxId(datatypeno);
            // A single digit gets two zeros, so 7 becomes "007".
            if (result < 10)
                return "00" + result.ToString();
            // Two digits get one zero, so 42 becomes "042".
            if (result >= 10 &&  result < 100)
                return "0" + result.ToString();
            // Three or more digits are left alone, so 123 stays "123" and 1005 stays "1005".
            return  result.ToString();
        }
        /// <summary>
        /// 获得最大数据字典
        /// </summary>
        /// <param name="spDataTypeNo"></param>
        /// <returns></returns>
        public string GetMaxDataValue( string spDataTypeNo)
        { 
              // Returns the data class's string directly, without the padding that GetMaxId
              // applies.
              return dal.GetMaxDataValue(spDataTypeNo);  
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(SYS.Model.setting.moddataDictionary model,string inputer)
        {
            // The inputer travels beside the model, so the data class receives who made the
            // change.
            return dal.Add(model, inputer);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(SYS.Model.setting.moddataDictionary model, string inputer)
        {
            return dal.Update(model, inputer);
        }

        /// <summary>
        /// Like Add and Update, Delete takes the model plus the inputer.
        /// </summary>
        public int Delete(SYS.Model.setting.moddataDictionary model, string inputer)
        {
            return dal.Delete(model, inputer);
        }

        public SYS.Model.setting.moddataDictionary GetModel(int dataID)
        {
            return dal.GetModel(dataID);
        }
        public DataTable GetList(string  strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 修改数据字典名称
        /// </summary>
        /// <param name="spDataTypeNo"></param>
        /// <param name="spDataValue"></param>
        /// <param name="spDataName"></param>
        /// <param name="spInputer"></param>
        /// <returns></returns>
        public string ModifyDataName(string spDataTypeNo, string spDataValue, string spDataName, string spInputer)
        {
            // Renames one entry, identified by type number and value, and records the inputer.
            return dal.ModifyDataName(spDataTypeNo, spDataValue, spDataName, spInputer);
        }

        public DataTable GetTList(string strWhere)
        {
            return dal.GetTList(strWhere);
        }

        /// <summary>
        /// Works on a dictionary type through moddatatype rather than on a single entry.
        /// </summary>
        public int Update_List(SYS.Model.SysSettingMsg.moddatatype model, string inputer)
        {
            return dal.Update_List(model, inputer);
        }

        public string GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// Deletes by type number and passes the inputer along.
        /// </summary>
        public int Delete_List(string dataTypeNo, string inputer)
        {
            return dal.Delete_List(dataTypeNo,inputer);
        }

        public int Add_datatype(SYS.Model.SysSettingMsg.moddatatype model, string inputer)
        {
            return dal.Add_datatype(model, inputer);

        }
    }
}
