/*
 * Holds one timed booster: an item id and the local time it ends, also kept as text so a loaded
 * copy can rebuild its DateTime from the string.
 */
using System;

[Serializable]
public class Booster {
    
    public int Id;
    public DateTime BoosterTime;
    public string BoosterTimeString;

    #region Constructor
    public Booster(int id, float minutes) {
        Id = id;
        BoosterTime = DateTime.Now.AddMinutes(minutes);
        BoosterTimeString = BoosterTime.ToString();
    }
    #endregion

    #region Public Methods
    public void FillDateTime() {
        BoosterTime = Convert.ToDateTime(BoosterTimeString);
    }
    #endregion
}
