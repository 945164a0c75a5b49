// Enumerations the program reads; members gathered from their uses, values from the casts,
// stored numbers and comments where the code shows them, otherwise declaration order.
namespace ProjectSally.Controls
{
    public enum KeyboardState
    {
        Normal,
        Hidden,
    }

    public enum DispMode
    {
        Numeric,
        DmsAngle,
        HyphenAngle,
        HyphenDmsAngle,
    }

    public enum JoystickDrawMode
    {
        Up,
    }

    public enum TrvCalcDesign
    {
        Triangle_Fill,
        Triangle_Empty,
        Circle_Empty,
    }

    public enum TrvCalcConnect
    {
        Main,
        Line,
    }

    public enum OdanDesign
    {
        Plot,
        SakuSyu,
        Normal,
        Circle_Fill,
        Circle_Empty,
    }

    public enum OdanConnect
    {
        Main,
        Hojo,
        Haba,
        Center,
    }

    public enum KyokaiDesign
    {
        Plot,
        Circle_Empty,
        Circle_Fill,
    }

    public enum KyokaiConnect
    {
        Main,
        Line,
    }

    public enum KoutenDesign
    {
        Rectangle_Fill_Blue,
        Circle_Fill_Red,
        Circle_Fill_Green,
        Invisible,
        Ellipse_Empty_Black,
    }

    public enum KoutenConnect
    {
        Black_Solid,
        Red_Dot,
    }

    public enum MensekiDesign
    {
        Circle_Empty_Black,
        Empty,
        Circle_Empty_Blue,
    }

    public enum MensekiConnect
    {
        Blue_Solid,
        Black_Solid,
    }
}
