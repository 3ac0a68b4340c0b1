/*
 * Builds data-access objects by reflection: each CreateI... method joins the configured DAL name
 * with a fixed class name, CreateObject loads that assembly and instantiates the class, and the
 * result is cast to the matching interface. Created instances are stored in DataCache under the
 * full class name, so the cache is tried first and reflection runs only on a miss. The same
 * configured value serves as both assembly name and namespace prefix, so the DAL classes must sit
 * in a namespace named like their assembly.
 */
using System;
using MiriRel.Common;
using MiriRel.IDAL;

namespace MiriRel.DALFactory
{
    /// <summary>
    /// 抽象工厂模式创建DAL。 
    /// </summary>
    public sealed class DataAccess
    {
        /// <summary>
        /// Read when the class is first used; with DAL set to X, CreateIHotel loads assembly X and
        /// creates X.HotelDAL.
        /// </summary>
        private static readonly string AssemblyPath = System.Configuration.ConfigurationManager.AppSettings["DAL"];
        /// <summary>
        /// 创建数据层接口。
        /// </summary>
        public static object CreateObject(string AssemblyPath, string ClassNamespace)
        {
            // The parameter AssemblyPath hides the static field, and the cache key is the class
            // name alone, so two assemblies holding the same full class name would share one
            // entry.
            object objType = DataCache.GetCache(ClassNamespace);//从缓存读取
            if (objType == null)
            {
                try
                {
                    // CreateInstance uses the parameterless constructor and returns null rather
                    // than throwing when the type is not in the loaded assembly.
                    objType = System.Reflection.Assembly.Load(AssemblyPath).CreateInstance(ClassNamespace);
                    if (objType == null)
                    {
                        // Turning a null result into an exception keeps a missing class from being
                        // cached or handed back as null.
                        throw new TypeLoadException(ClassNamespace);
                    }
                    // Reached only after a successful creation, so a failed attempt is retried by
                    // reflection on the next call.
                    DataCache.SetCache(ClassNamespace, objType);// 写入缓存
                }
                catch (Exception ex)
                {
                    // Every failure, including the TypeLoadException above and assembly load
                    // errors, surfaces as a plain Exception naming the class, with the cause kept
                    // as InnerException.
                    throw new Exception("创建数据层对象失败：" + ClassNamespace, ex);
                }
            }
            return objType;
        }
        /// <summary>
        /// 酒店信息
        /// </summary>
        public static IHotel CreateIHotel()
        {
            string ClassNamespace = AssemblyPath + ".HotelDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            // The cast runs outside CreateObject, so a class that does not implement IHotel raises
            // an unwrapped InvalidCastException after the object was already cached.
            return (IHotel)objType;
        }


        ///<summary>
        /// 城市信息
        /// </summary>
        public static ICity CreateICity()
        {
            // The remaining factory methods follow the same steps; only the class suffix and the
            // target interface change.
            string ClassNamespace = AssemblyPath + ".CityDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (ICity)objType;
        }


        ///<summary>
        ///账户表
        /// </summary>
        public static IAccount CreateIAccount()
        {
            string ClassNamespace = AssemblyPath + ".AccountDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (IAccount)objType;
        }


        ///<summary>
        ///系统配置表
        /// </summary>
        public static ISysConfig CreateISysConfig()
        {
            string ClassNamespace = AssemblyPath + ".SysConfigDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (ISysConfig)objType;
        }


        ///<summary>
        ///会员信息表
        /// </summary>
        public static IMember CreateIMember()
        {
            string ClassNamespace = AssemblyPath + ".MemberDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (IMember)objType;
        }


        ///<summary>
        ///房间表
        /// </summary>
        public static IRoom CreateIRoom()
        {
            string ClassNamespace = AssemblyPath + ".RoomDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (IRoom)objType;
        }


        ///<summary>
        ///酒店类型
        /// </summary>
        public static IHotelType CreateIHotelType()
        {
            string ClassNamespace = AssemblyPath + ".HotelTypeDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (IHotelType)objType;
        }


        ///<summary>
        ///房间类型
        /// </summary>
        public static IRoomType CreateIRoomType()
        {
            string ClassNamespace = AssemblyPath + ".RoomTypeDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (IRoomType)objType;
        }


        ///<summary>
        ///入住记录
        /// </summary>
        public static IHotelInto CreateIHotelInto()
        {
            string ClassNamespace = AssemblyPath + ".HotelIntoDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (IHotelInto)objType;
        }


        ///<summary>
        ///订单表
        /// </summary>
        public static IOrderList CreateIOrderList()
        {
            string ClassNamespace = AssemblyPath + ".OrderListDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            return (IOrderList)objType;
        }


        ///<summary>
        ///资金往来记录
        /// </summary>
        public static IMoneyRecord CreateIMoneyRecord()
        {
            string ClassNamespace = AssemblyPath + ".MoneyRecordDAL";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            // A call may return the same object given to earlier callers while the cache still
            // holds it, so any state inside a DAL instance is shared between them.
            return (IMoneyRecord)objType;
        }
    }
}
