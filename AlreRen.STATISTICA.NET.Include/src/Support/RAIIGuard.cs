using System;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Runs init on construction and hands what it returned to cleanup on Dispose, so a setting
    /// changed for a using block is put back even when the block throws.
    /// </summary>
    public sealed class RAIIGuard<T> : IDisposable
    {
        private readonly Action<T> m_Cleanup;

        public T Item { get; private set; }

        public RAIIGuard(Func<T> init, Action<T> cleanup)
        {
            m_Cleanup = cleanup;
            Item = init == null ? default(T) : init();
        }

        public void Dispose()
        {
            if (m_Cleanup != null)
                m_Cleanup(Item);
        }
    }
}
