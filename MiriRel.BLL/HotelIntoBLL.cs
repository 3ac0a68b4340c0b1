/*
 * Business layer for check-in records that forwards every call unchanged to an IHotelInto object
 * obtained from DataAccess. Most queries are scoped by a hotel id plus a strWhere condition string
 * that callers build themselves. frmCount, for example, passes one date-range condition to
 * GetListForCount, GetRecordCount and GetMoney, so its grid, count and income describe the same
 * rows. No checks are added here, so results and exceptions come from the data-access
 * implementation.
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
    /// 入住记录
    /// </summary>
    public class HotelIntoBLL
    {
        /// <summary>
        /// Created once per instance and shared by all methods.
        /// </summary>
        private readonly IHotelInto dal = DataAccess.CreateIHotelInto();

        public HotelIntoBLL()
        { }

        public bool Exists(int id)
        {
            return dal.Exists(id);
        }

        public bool Add(HotelIntoModel model)
        {
            return dal.Add(model);
        }

        public bool Update(HotelIntoModel model)
        {
            return dal.Update(model);
        }

        public bool UpdateRoomName(int hid, string oldname, string newname)
        {
            return dal.UpdateRoomName(hid, oldname, newname);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// Overload that identifies records by hotel, room number and leave time instead of by
        /// record id.
        /// </summary>
        public bool Delete(int hid, string roomnum, DateTime leavetime)
        {
            return dal.Delete(hid, roomnum, leavetime);
        }

        public bool DeleteList(string idlist)
        {
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// Takes a hotel id, unlike Delete(int id), which takes a record id.
        /// </summary>
        public bool DeleteHotel(int hid)
        {
            return dal.DeleteHotel(hid);
        }

        public HotelIntoModel GetModel(int id)
        {
            return dal.GetModel(id);
        }

        public HotelIntoModel GetModel(int hid, string roomnum, DateTime dt)
        {
            return dal.GetModel(hid, roomnum, dt);
        }

        public List<HotelIntoModel> GetModels(int hid, string roomnum, DateTime dt)
        {
            return dal.GetModels(hid, roomnum, dt);
        }

        public HotelIntoModel GetLastModel(int hid, string roomnum)
        {
            return dal.GetLastModel(hid, roomnum);
        }

        public HotelIntoModel GetLastModelByIDNumber(int hid, string idnumber)
        {
            return dal.GetLastModelByIDNumber(hid, idnumber);
        }

        /// <summary>
        /// Converts a DataRow into a model using the data-access layer's mapping.
        /// </summary>
        public HotelIntoModel DataRowToModel(DataRow row)
        {
            return dal.DataRowToModel(row);
        }

        public DataSet GetList(int hid, string strWhere)
        {
            return dal.GetList(hid, strWhere);
        }

        /// <summary>
        /// Paged variant; pageNum and pageSize pass through untouched, so their base and bounds
        /// follow the data-access code.
        /// </summary>
        public DataSet GetList(int hid, string strWhere, int pageNum, int pageSize)
        {
            return dal.GetList(hid, strWhere, pageNum, pageSize);
        }

        public DataSet GetList(int hid, string strWhere, DateTime intoTime, DateTime leaveTime, int pageNum, int pageSize)
        {
            return dal.GetList(hid, strWhere, intoTime, leaveTime, pageNum, pageSize);
        }

        public DataSet GetListForCount(int hid, string strWhere)
        {
            return dal.GetListForCount(hid, strWhere);
        }

        public DataSet GetListOfToday(int hid, string strWhere)
        {
            return dal.GetListOfToday(hid, strWhere);
        }

        /// <summary>
        /// Returns a double; frmCount shows it with two decimals.
        /// </summary>
        public double GetMoney(int hid, string strWhere)
        {
            return dal.GetMoney(hid, strWhere);
        }

        public int GetRecordCount(int hid, string strWhere)
        {
            return dal.GetRecordCount(hid, strWhere);
        }
    }
}
