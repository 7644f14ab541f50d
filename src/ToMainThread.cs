using System;
using System.Collections.Generic;
using UnityEngine;

namespace Nirvana
{
    /// <summary>
    /// Runs tasks posted from any thread on Unity's main thread, in the order they were posted.
    /// </summary>
    internal class ToMainThread : MonoBehaviour
    {
        private static readonly Queue<Action> tasks = new Queue<Action>();

        #region Task Queue
        /// <summary>
        /// Safe from any thread; the task runs on the main thread in the next Update.
        /// </summary>
        internal static void PostTask(Action task)
        {
            lock (tasks)
            {
                tasks.Enqueue(task);
            }
        }

        private void Update()
        {
            while (true)
            {
                Action task;
                lock (tasks)
                {
                    if (tasks.Count == 0)
                    {
                        return;
                    }
                    task = tasks.Dequeue();
                }
                task();
            }
        }
        #endregion

        /// <summary>
        /// Creates the one object that runs the queue, once, on the main thread at start-up.
        /// </summary>
        [RuntimeInitializeOnLoadMethod]
        private static void CreateInstance()
        {
            GameObject gameObject = new GameObject("Nirvana.ToMainThread");
            gameObject.AddComponent<ToMainThread>();
            DontDestroyOnLoad(gameObject);
        }
    }
}
