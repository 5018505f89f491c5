/*
 * Builds, once per instance, the ordered list of change tasks that share one Context. The list is
 * created lazily under a lock with a second null check, so concurrent first readers build it only
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.PHM.Client.ChangeExecutor.Contract;

namespace QUADARIO.PHM.Client.ChangeExecutor.Entitys
{
   internal class TaskList
    {
       private Context _Content = null;

       internal TaskList(Context content)
       {
           _Content = content;
       }
       private object locko = new object();
       private ICollection<IChangeTask> _Tasks = null;
       internal ICollection<IChangeTask> Tasks 
       {
           get 
           {
               //影变程序变更统一维护在这里，使用编码来加以区分
               if (_Tasks == null)
               {
                   lock (locko)
                   {
                       if (_Tasks == null)
                       {
                           _Tasks = new List<IChangeTask>();
                           _Tasks.Add(new Task_1_0_0_1(_Content));
                           _Tasks.Add(new Task_1_0_0_2(_Content));
                           _Tasks.Add(new Task_1_0_0_3(_Content));
                           _Tasks.Add(new Task_1_0_0_4(_Content));
                           // Sorting by Version makes run order independent of the Add order.
                           // Every task receives the same Context object.
                           _Tasks = _Tasks.OrderBy(x => x.Version).ToList();
                       }
                   }
               }
               return _Tasks;
           }
       }
    }
}
