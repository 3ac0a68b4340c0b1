/*
 * Declares system-configuration data access: add, update, and fetching the configuration model for
 * a hid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层系统配置表
    /// </summary>
    public interface ISysConfig
    {
        bool Add(SysConfigModel model);
        bool Update(SysConfigModel model);
        SysConfigModel GetModel(int hid);
    }
}
