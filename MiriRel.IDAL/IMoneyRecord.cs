/*
 * Declares the data-access contract for money records, which offers only adding one record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层资金往来记录
    /// </summary>
    public interface IMoneyRecord
    {
        bool Add(MoneyRecordModel model);
    }
}
