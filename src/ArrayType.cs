/// <summary>
/// Names eight element kinds, Float through Color, numbered zero to seven in declaration order.
/// </summary>
[System.Serializable()]
public enum ArrayType
{
    
    Float = 0,
    
    Int32 = 1,
    
    Bool = 2,
    
    String = 3,
    
    Vector2 = 4,
    
    Vector3 = 5,
    
    Quaternion = 6,
    
    Color = 7,
}
