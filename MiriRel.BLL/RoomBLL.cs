/*
 * Business layer for rooms that forwards each call unchanged to an IRoom object obtained from
 * DataAccess. Rooms are addressed either by id or by hotel id plus room number.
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
    /// 房间表
    /// </summary>
    public class RoomBLL
    {
        private readonly IRoom dal = DataAccess.CreateIRoom();

        public RoomBLL()
        { }

        /// <summary>
        /// Checks a room number within one hotel.
        /// </summary>
        public bool Exists(int hid, string num)
        {
            return dal.Exists(hid, num);
        }

        public bool Add(RoomModel model)
        {
            return dal.Add(model);
        }

        public bool Update(RoomModel model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        public RoomModel GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// Uses the same key as Exists: hotel id plus room number.
        /// </summary>
        public RoomModel GetModel(int hid, string num)
        {
            return dal.GetModel(hid, num);
        }

        public DataSet GetList(int hid, string strWhere)
        {
            return dal.GetList(hid, strWhere);
        }

        /// <summary>
        /// Takes the same filters as GetList, but returns a list of models rather than a DataSet.
        /// </summary>
        public List<RoomModel> GetModelList(int hid, string strWhere)
        {
            return dal.GetModelList(hid, strWhere);
        }

        public int GetRecordCount(int hid, string strWhere)
        {
            return dal.GetRecordCount(hid, strWhere);
        }
    }
}
