using System.Collections.Generic;
using System.Data;
using MySql.basicinfo;
using SYS.Cmn.MySqlControl;
using SYS.Interface.setting;
using SYS.Model.setting;

namespace MySql.setting
{
    /// <summary>
    /// 系统参数表 (tbl_tsysconfig) on MariaDB.
    /// </summary>
    public class dacmytsysconfigData : imstsysconfigData
    {
        /// <summary>Sets sconValue of each parameter by SconId; returns the rows updated.</summary>
        public int Update(List<modtsysconfig> modelList)
        {
            int n = 0;
            foreach (modtsysconfig m in modelList)
                n += MySQLHelper.Execute("update tbl_tsysconfig set sconValue=@v where SconId=@id", Dac.P("@v", m.sconValue), Dac.P("@id", m.SconId));
            return n;
        }

        /// <summary>The parameters matching the model's non-empty members (a name in part).</summary>
        public DataTable GetList(modtsysconfigData model)
        {
            return Dac.Page("select SconId, sconNO, sconName, sconValue, dataTypeNo, sconRemark from tbl_tsysconfig where 1=1", "sconNO", model, null,
                "SconId", "sconNO", "sconName", "sconValue", "dataTypeNo", "sconRemark");
        }

        /// <summary>The sconValue of a parameter, null when there is none.</summary>
        public string GetValue(string SconId)
        {
            return MySQLHelper.Scalar("select sconValue from tbl_tsysconfig where SconId=@id", Dac.P("@id", SconId))?.ToString();
        }
    }
}
