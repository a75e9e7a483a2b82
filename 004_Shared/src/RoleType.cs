namespace Shared
{
    /// <summary>
    /// The types of role a user can have in a project.
    /// </summary>
    public enum RoleType { Member, Supervisor, Creator }
}
