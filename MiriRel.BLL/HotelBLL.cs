/*
 * Business layer for hotels that forwards each call unchanged to an IHotel object obtained from
 * DataAccess, adding no validation of its own.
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
    /// 酒店信息
    /// </summary>
    public class HotelBLL
    {
        private readonly IHotel dal = DataAccess.CreateIHotel();

        public HotelBLL()
        { }

        public bool Exists(string name)
        {
            return dal.Exists(name);
        }

        public bool Add(HotelModel model)
        {
            return dal.Add(model);
        }

        public bool Update(HotelModel model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        public HotelModel GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// Both type and key are handed on exactly as given, so how they shape the search is set by
        /// the data-access code.
        /// </summary>
        public DataSet GetListLike(string type, string key)
        {
            return dal.GetListLike(type, key);
        }
    }
}
