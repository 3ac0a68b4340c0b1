/*
 * Business layer for orders that forwards each call unchanged to an IOrderList object obtained
 * from DataAccess, adding no checks.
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
    /// 订单表
    /// </summary>
    public class OrderListBLL
    {
        private readonly IOrderList dal = DataAccess.CreateIOrderList();

        public OrderListBLL()
        { }

        public bool Add(OrderListModel model)
        {
            return dal.Add(model);
        }

        public bool Update(OrderListModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Looks up by room number only, with no hotel id, unlike the GetList and count methods
        /// here.
        /// </summary>
        public OrderListModel GetModel(string roomnum)
        {
            return dal.GetModel(roomnum);
        }

        /// <summary>
        /// Also keyed only by room number; which record counts as last is decided by the
        /// data-access code.
        /// </summary>
        public OrderListModel GetLastModel(string roomnum)
        {
            return dal.GetLastModel(roomnum);
        }

        public DataSet GetList(int hid, string strWhere)
        {
            return dal.GetList(hid, strWhere);
        }

        public int GetRecordCount(int hid, string strWhere)
        {
            return dal.GetRecordCount(hid, strWhere);
        }
    }
}
