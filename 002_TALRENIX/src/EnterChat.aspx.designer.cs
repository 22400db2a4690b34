public partial class Chat_EnterChat
{
    protected global::Chat_Controls_EnterChat EnterChat1;
}
