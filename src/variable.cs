namespace project_demo
{
    public class variable
    {
        // Set by sign-in: 1 for a manager, 2 for a user.
        public static int i;
    }
}
