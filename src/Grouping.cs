namespace lantavik
{
    /// <summary>
    /// One group made by ListToGroupsConverter; the group templates bind its List.
    /// </summary>
    public class Grouping<T>
    {
        public Grouping(T list)
        {
            List = list;
        }

        public T List { get; }
    }
}
