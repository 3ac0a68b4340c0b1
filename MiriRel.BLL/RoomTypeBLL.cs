/*
 * Business layer for room types that passes each call unchanged to an IRoomType object obtained
 * from DataAccess.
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
    /// 房间类型
    /// </summary>
    public class RoomTypeBLL
    {
        private readonly IRoomType dal = DataAccess.CreateIRoomType();

        public RoomTypeBLL()
        { }

        /// <summary>
        /// Name check scoped to one hotel.
        /// </summary>
        public bool Exists(int hid, string name)
        {
            return dal.Exists(hid, name);
        }

        public bool Add(RoomTypeModel model)
        {
            return dal.Add(model);
        }

        public bool Update(RoomTypeModel model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// Looks up by type id.
        /// </summary>
        public RoomTypeModel GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// Returns all room types for the given hotel; no other filter is taken.
        /// </summary>
        public DataSet GetAllList(int hid)
        {
            return dal.GetAllList(hid);
        }
    }
}
