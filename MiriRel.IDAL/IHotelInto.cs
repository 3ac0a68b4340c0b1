/*
 * Data-access contract for check-in records; most lookups and lists are scoped to one hotel by hid
 * and narrowed by room number, time, ID number or a raw strWhere string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层入住记录
    /// </summary>
    public interface IHotelInto
    {
        bool Exists(int id);
        bool Add(HotelIntoModel model);
        bool Update(HotelIntoModel model);
        /// <summary>
        /// Scoped to one hotel by hid and takes the room name from oldname to newname.
        /// </summary>
        bool UpdateRoomName(int hid, string oldname, string newname);
        bool Delete(int id);
        bool Delete(int hid, string roomnum, DateTime leavetime);
        /// <summary>
        /// The ids arrive as a single string, not as an array.
        /// </summary>
        bool DeleteList(string idlist);
        bool DeleteHotel(int hid);
        HotelIntoModel GetModel(int id);
        HotelIntoModel GetModel(int hid, string roomnum, DateTime dt);
        List<HotelIntoModel> GetModels(int hid, string roomnum, DateTime dt);
        HotelIntoModel GetLastModel(int hid, string roomnum);
        HotelIntoModel GetLastModelByIDNumber(int hid, string idnumber);
        HotelIntoModel DataRowToModel(DataRow row);
        DataSet GetList(int hid, string strWhere);
        /// <summary>
        /// The paged overloads take pageNum and pageSize, and one of them also bounds results by
        /// intoTime and leaveTime.
        /// </summary>
        DataSet GetList(int hid, string strWhere, int pageNum, int pageSize);
        DataSet GetList(int hid, string strWhere, DateTime intoTime, DateTime leaveTime, int pageNum, int pageSize);
        DataSet GetListForCount(int hid, string strWhere);
        DataSet GetListOfToday(int hid, string strWhere);
        double GetMoney(int hid, string strWhere);
        int GetRecordCount(int hid, string strWhere);
    }
}
