using UnityEngine;

/// <summary>
/// Holds a value in two float parts; ReturnAmount adds them, e.g. b 3 and mB 2 give 5.
/// </summary>
public class BigNumber
{
    public float mB;
    public float b;

    public BigNumber()
    {

    }

    public BigNumber( float _b, float _mB)
    {
        this.b = _b;
        this.mB = _mB;
    }

    public float ReturnAmount()
    {
        return b + mB;
    }
   
    public bool IsABiggerThanB(BigNumber A, BigNumber B)
    {
        bool isABigger = false;

        // b is compared first; mB is only checked when both b are equal.
        if (A.b > B.b )
        {
            isABigger = true;
        }else if(A.b ==  B.b)
        {
            if (A.mB > B.mB)
            {
                isABigger = true;
            }
            else if (A.mB == B.mB)
            {
                // They are equal, favor A
                isABigger = true;
            }
        }

        return isABigger;

    }
}

public class Big_Number : MonoBehaviour {

}
