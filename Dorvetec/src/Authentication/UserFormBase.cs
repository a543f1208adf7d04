namespace Dorvetec.Authentication
{
    /// <summary>
    /// Non-generic base, so the designer can open the User form.
    /// </summary>
    public class UserFormBase : Dorvetec.GUI.RecEdit<User>
    {
    }
}
