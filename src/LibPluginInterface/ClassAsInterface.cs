namespace LibPluginInterface
{
    /// <summary>
    /// TClass のオブジェクトを、実装していれば TInterface として返す
    /// </summary>
    public static class ClassAsInterface<TInterface, TClass> where TInterface : class
    {
        /// <summary>
        /// TInterface を実装していないときは null
        /// </summary>
        public static TInterface GetInterface(TClass obj)
        {
            return obj as TInterface;
        }
    }
}
