/*
 * Business layer for system settings that forwards Add, Update and GetModel to an ISysConfig
 * object obtained from DataAccess.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.DALFactory;
using MiriRel.IDAL;
using MiriRel.Model;

namespace MiriRel.BLL
{
    /// <summary>
    /// 系统配置表
    /// </summary>
    public class SysConfigBLL
    {
        private readonly ISysConfig dal = DataAccess.CreateISysConfig();

        public SysConfigBLL()
        { }

        public bool Add(SysConfigModel model)
        {
            return dal.Add(model);
        }

        public bool Update(SysConfigModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Keyed by hotel id, not by a config record id.
        /// </summary>
        public SysConfigModel GetModel(int hid)
        {
            return dal.GetModel(hid);
        }
    }
}
