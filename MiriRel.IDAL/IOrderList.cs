/*
 * Declares order data access: add and update by model, fetch an order by room number, and list or
 * count one hid's orders narrowed by a raw where-clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层订单表
    /// </summary>
    public interface IOrderList
    {
        bool Add(OrderListModel model);
        bool Update(OrderListModel model);
        OrderListModel GetModel(string roomnum);
        OrderListModel GetLastModel(string roomnum);
        DataSet GetList(int hid, string strWhere);
        int GetRecordCount(int hid, string strWhere);
    }
}
