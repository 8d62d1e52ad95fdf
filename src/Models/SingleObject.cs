/*
 * A process-wide holder for the SetForm panel, reached through GetSingle, which creates the only
 * instance lazily.
 */
using System.Windows.Forms;
using priridex.Forms;

namespace priridex.Models
{
    /// <summary>
    /// 主界面单例对象
    /// </summary> 
    class SingleObject
    {
        private SingleObject()
        {

        }
        private static SingleObject _single;
        /// <summary>
        /// 静态方法
        /// </summary>
        /// <returns></returns>
        public static SingleObject GetSingle()
        {
            if (_single == null)
            {
                // The second null check inside the lock stops two threads that both passed the
                // first check from each creating an instance.
                lock (locker)
                {
                    if (_single == null)
                    {
                        _single = new SingleObject();
                    }
                }

            }
            return _single;

        }
        private static readonly object locker = new object();

        /// <summary>
        /// 投递主面板
        /// </summary>
        /// <returns></returns>
        public SetForm sf { get; set; }
    }
}
