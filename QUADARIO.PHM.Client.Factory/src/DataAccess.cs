/*
 * Creates data-access objects and database request objects by reflection from the assembly named
 * in Constant.DALAssembly, keeping one shared instance per full type name. CreateDAL turns an
 * interface type into a class name, takes that shared instance, copies it and attaches the given
 * request. Both DBRequest overloads ask the shared DBRequest instance for a fresh request. Every
 * lookup goes through CreateObject, which loads and instantiates on first use under a lock.
 */
using System.Collections.Generic;
using System.Reflection;

using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;

namespace QUADARIO.PHM.Client.Factory
{
    public sealed class DataAccess
    {
        /// <summary>  
        /// 获取数据访问类(抽象工厂模现中的工厂方法)
        /// </summary>
        /// <param name="request">数据库请求信息</param>
        public static T CreateDAL<T>(QUADARIO.PHM.Client.IDAL.IDBRequest request) where T : QUADARIO.PHM.Client.IDAL.IDALBase
        {

            string _ClassName = typeof(T).Name;

            // 静态类名称基类得到的名称出来会出现前面有点， 
            // 所以做出截取操作，只显示最后面的类名。
            string[] cNs = _ClassName.Split('.');
            _ClassName = cNs[cNs.Length - 1];

            // Drops the first character, so an interface named IUserDAL maps to the class UserDAL.
            _ClassName = _ClassName.Substring(1, _ClassName.Length - 1);
            // The assembly name doubles as the namespace, so the class must sit in a namespace
            // equal to the assembly name.
            string ClassNamespace = AssemblyPath + "." + _ClassName;

            //创建业务逻辑层对象  
            object objType = CreateObject(AssemblyPath, ClassNamespace);

            T objCache = (T)objType;

            // The request is set on the result of Copy rather than on the cached instance held in
            // the dictionary.
            T reObj = (T)(object)objCache.Copy();

            reObj.DBContent = request;

            return reObj;
        }

        /// <summary>
        /// 获取数据库请求信息
        /// </summary>
        /// <returns>DBRequest</returns> 
        public static IDBRequest DBRequest()
        {

            string ClassNamespace = AssemblyPath + ".DBRequest";

            object objType = CreateObject(AssemblyPath, ClassNamespace);
            IDBRequest reqObj = objType as IDBRequest;
            return reqObj.GetDBRequest();
        }


        /// <summary>
        /// 获取数据库请求信息
        /// </summary>
        /// <returns>DBRequest</returns>
        public static IDBRequest DBRequest(bool isTran)
        {
            string ClassNamespace = AssemblyPath + ".DBRequest";

            object objType = CreateObject(AssemblyPath, ClassNamespace);
            IDBRequest reqObj = objType as IDBRequest;

            // True selects GetDBRequestWithTran; false gives the same result as the parameterless
            // overload.
            if (isTran)
            {
                return reqObj.GetDBRequestWithTran();
            }
            else
            {
                return reqObj.GetDBRequest();
            }
        }


        #region 缓存应用程序中的DLL

        //用Dictionary存储已经被创建过的对象
        private static Dictionary<string, object> assemblys = new Dictionary<string, object>();

        /// <summary>
        /// Serves as both the assembly to load and the namespace prefix of every class name built
        /// here.
        /// </summary>
        private static readonly string AssemblyPath = QUADARIO.PHM.Common.Constant.DALAssembly;
        static object olock = new object();
        /// <summary>
        /// 从Dictionary中获取对象
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static object GetObject(string key)
        {
            if (assemblys.ContainsKey(key))
                return assemblys[key];
            return null;
        }

        /// <summary>
        /// 往Dictionary中添加对象
        /// </summary>
        /// <param name="key">Dictionary的键</param>
        /// <param name="o">是要添加到Dictionary的对象</param>
        private static void Add(string key, object o)
        {
            assemblys.Add(key, o);
        }

        /// <summary>
        /// 判断最开始加载这个应用程序的DLL。如果不是则加载 
        /// </summary>
        /// <param name="AssemblyPath">要加载的Assembly的路径</param>
        /// <param name="ClassNamespace">要加载的类的路径</param>
        /// <returns>从ClassNamespace中创建的对象</returns>
        private static object CreateObject(string AssemblyPath, string ClassNamespace)
        {
            object objType = GetObject(ClassNamespace);


            if (objType == null)
            {
                lock (olock)
                {
                    // Checked again inside the lock so two threads that both missed the cache
                    // create and add the instance only once, since Add would throw on a duplicate
                    // key.
                    objType = GetObject(ClassNamespace);
                    if (objType == null)
                    {
                        try
                        {
                            // If loading or creation throws, the exception is swallowed and null
                            // is returned without caching, so the next call tries again.
                            objType = Assembly.Load(AssemblyPath).CreateInstance(ClassNamespace);
                            Add(ClassNamespace, objType);
                        }
                        catch (System.Exception)
                        { }
                    }
                }
            }


            return objType;
        }

        #endregion
    }
}
