/*
 * Business layer for money transaction records that only exposes Add, handing each model unchanged
 * to an IMoneyRecord object obtained from DataAccess.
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
    /// 资金往来记录
    /// </summary>
    public class MoneyRecordBLL
    {
        private readonly IMoneyRecord dal = DataAccess.CreateIMoneyRecord();

        public MoneyRecordBLL()
        { }

        public bool Add(MoneyRecordModel model)
        {
            return dal.Add(model);
        }
    }
}
