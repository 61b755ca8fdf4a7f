namespace lantavik
{
    /// <summary>
    /// A person as the sample screens show them: name and avatar picture.
    /// </summary>
    public class UserData
    {
        public string Name { get; set; }
        public string Avatar { get; set; }
    }
}
