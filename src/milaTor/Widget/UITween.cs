namespace milaTor.Widget
{
    /// <summary>
    /// The widget system's UITween: adds by-name hiding and instant state setters.
    /// </summary>
    public class UITween : UITween_OldVersion.UITween
    {
        public static void HideTween(string name)
        {
            ForEach(name, t => t.Hide());
        }

        public static void SetTweenShow(string name)
        {
            ForEach(name, t => t.SetShow());
        }

        public static void SetTweenHide(string name)
        {
            ForEach(name, t => t.SetState(State.Hidden));
        }

        public static void SetTweenTarget(string name)
        {
            ForEach(name, t => t.SetState(State.Target));
        }
    }
}
