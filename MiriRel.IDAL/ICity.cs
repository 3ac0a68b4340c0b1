using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层城市信息
    /// </summary>
    public interface ICity
    {
    }
}
