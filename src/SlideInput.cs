using UnityEngine;
using UnityEngine.UI;

public class SlideInput : MonoBehaviour
{
    public InputField iField;
    public Slider slider;
    public Image display;
    public SkinGenerator generator;

    public void InputUpdated(string s)
    {
        // Text that is not a number, such as an empty or half-typed field, changes nothing.
        if (float.TryParse(s, out float f))
        {
            UpdateAll(f);
        }
    }

    public void SliderUpdated(float f)
    {
        UpdateAll(f);
    }

    // Update all of the UI elements to match with the parameter - code is run inside of the functions above    
    public void UpdateAll(float f)
    {
        slider.value = f;
        iField.text = f.ToString("0.00");
        // The same value serves as the height multiplier and as the preview fill, so 0.5 shows a
        // half-filled bar.
        display.fillAmount = f;
        generator.SetHeight(f);
    }

    

}
