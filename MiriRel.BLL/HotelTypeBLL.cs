/*
 * Business layer for hotel types that passes each call unchanged to an IHotelType object obtained
 * from DataAccess, adding no checks of its own.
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
    /// 酒店类型
    /// </summary>
    public class HotelTypeBLL
    {
        private readonly IHotelType dal = DataAccess.CreateIHotelType();

        public HotelTypeBLL()
        { }

        /// <summary>
        /// Checks by name alone, with no hotel id, unlike RoomTypeBLL.Exists.
        /// </summary>
        public bool Exists(string name)
        {
            return dal.Exists(name);
        }

        public bool Add(HotelTypeModel model)
        {
            return dal.Add(model);
        }

        public bool Update(HotelTypeModel model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        public HotelTypeModel GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// Takes no filter and no hotel id.
        /// </summary>
        public DataSet GetAllList()
        {
            return dal.GetAllList();
        }
    }
}
