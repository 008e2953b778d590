using System;

namespace WindowsFormsApp1
{
    class SqlInsert
    {
        //拼接sql（插入数据）
        public string Insertsql(string name, string content)
        {
            string sql1 = null;
            switch (name)
            {
                case "Configuration":
                    sql1 = "INSERT INTO Configuration(Code,ConfigurationName,ParentCode,Remark) VALUES";
                    break;
                case "Device":
                    sql1 = "INSERT INTO Device (DeviceName, Location, Type, MAC, IP, Series, [Number]) VALUES";
                    break;
                case "Model":
                    sql1 = "INSERT INTO Model (ModelName, Location, Sequence, Unit, Type, Mode,DeviceName) VALUES";
                    break;
            }

            return sql1 + content;
        }
    }
}
