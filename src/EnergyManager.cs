using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Party mode manager. Handles energy limit, refill and recovery
/// </summary>
public class EnergyManager : MonoBehaviour, IGameManager {

    public ManagerStatus status { get; private set; }

    public Slider energySlider;
    public Text energyBarText;


    private int baseEnergyUnits = 5;
    private int energyLimit = 25;
    private int energyIncrement = 1;

    private int totemEnergyUnits;
    private int actualEnergy;
    /// <summary>
    /// Seconds left in the current refill period. Each period is 300 seconds and gives one unit of
    /// energy.
    /// </summary>
    public float t = 300;
    private bool showingRefillTime = false;



    public void Startup()
    {
        status = ManagerStatus.Initializing;

        InitializeEnergy();

        status = ManagerStatus.Started;
    }

    public void PostStartup()
    {
        status = ManagerStatus.Ready;
    }

    private void InitializeEnergy()
    {
        // The saved t marks an earlier session. On the first run energy starts full and is saved
        // at once.
        if (PlayerPrefs.HasKey("Energy t"))
        {
            LoadEnergyManager();
        }
        else
        {
            FillEnergy();
            SaveEnergyManager();
        }

        totemEnergyUnits = Managers.Player.GetEnergyTotems();
        // The limit is rebuilt from totems after loading, so the saved limit is overwritten.
        UpdateEnergyLimit();

        // Ticks once a second; each tick takes one second off t.
        InvokeRepeating("UpdateEnergyManager", 0f, 1f);
        RefreshUI();
    }

    /// <summary>
    /// Convert in mm:ss format.
    /// </summary>
    /// <returns>The time to string.</returns>
    private string ConvertTimeToString()
    {
        // For example, t = 125 gives "02:05".
        int minutes = Mathf.FloorToInt(t % 3600 / 60);
        int seconds = Mathf.FloorToInt(t) % 60;
        return minutes.ToString("00") + ":" + seconds.ToString("00");
    }

    /// <summary>
    /// Determines if is there enough energy to start a Party Mode game.
    /// </summary>
    /// <returns><c>true</c> if is there energy; otherwise, <c>false</c>.</returns>
    public bool IsThereEnergy()
    {
        if (actualEnergy > 0)
            return true;
        return false;
    }

    /// <summary>
    /// Plays if there enough energy. 
    /// </summary>
    public bool UseEnergy()
    {
        if (actualEnergy > 0)
        {
            actualEnergy--;

            if (!showingRefillTime)
            {
                energyBarText.text = actualEnergy.ToString() + "/" + energyLimit.ToString();
            }

            energySlider.value = (float)actualEnergy / energyLimit;

            Messenger.Broadcast("ENERGY_CHANGED");

            SaveEnergyManager();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Updates the energy manager. Adds energy everytime a period of time is
    /// completed.
    /// </summary>
    public void UpdateEnergyManager()
    {
        // t keeps counting even at full energy. The gain is clamped to the limit.
        t--;

        if (t <= 0)
        {
            actualEnergy += energyIncrement;

            if (actualEnergy > energyLimit)
            {
                actualEnergy = energyLimit;
            }

            RefreshUI();
            //When t reach 0 restarts t to 300 seconds
            t = 300;
            Messenger.Broadcast("ENERGY_CHANGED");

            SaveEnergyManager();
        }
    }

    public void ShowEnergyRefillTime()
    {
        // Works as a toggle. A second call, or a call at full energy, stops every coroutine on
        // this component and restores the count text.
        if (!showingRefillTime && actualEnergy < energyLimit)
        {
            StartCoroutine(ShowNextEnergyRefill());
        }
        else
        {
            StopAllCoroutines();

            showingRefillTime = false;
            energyBarText.text = actualEnergy.ToString() + "/" + energyLimit.ToString();
        }
    }

    IEnumerator ShowNextEnergyRefill()
    {
        showingRefillTime = true;
        int seconds = 0;

        // Shows the countdown for 10 seconds, then goes back to the count.
        while (seconds < 10)
        {
            energyBarText.text = "+1 in: " + ConvertTimeToString();
            yield return new WaitForSeconds(1f);
            seconds++;

        }

        showingRefillTime = false;
        energyBarText.text = actualEnergy.ToString() + "/" + energyLimit.ToString();
    }


    /// <summary>
    /// Fills the energy manager and saves changes.
    /// </summary>
    public void FillEnergy()
    {
        actualEnergy = energyLimit;
        RefreshUI();
        
        Messenger.Broadcast("ENERGY_CHANGED");

        SaveEnergyManager();
    }

    /// <summary>
    /// Sets new total energy units and limits using the totem energy functions as base.
    /// </summary>
    public void UpdateEnergyLimit()
    {
        totemEnergyUnits = Managers.Player.GetEnergyTotems();
        // For example, 2 totems give (5 + 2) * 5 = 35.
        energyLimit = (baseEnergyUnits + totemEnergyUnits) * 5;
        RefreshUI();

        SaveEnergyManager();
    }

    /// <summary>
    /// Saves important data about the current state of
    /// the Energy Manager.
    /// </summary>
    public void SaveEnergyManager()
    {
        PlayerPrefs.SetFloat("Energy t", t);
        PlayerPrefs.SetInt("ActualEnergy", actualEnergy);
        PlayerPrefs.SetInt("EnergyLimit", energyLimit);

        // Saved with the current culture's format, so it parses back only under the same culture.
        PlayerPrefs.SetString("Time last game", DateTime.Now.ToString());
    }

    /// <summary>
    /// Loads the important data about the state of
    /// the Energy Manager and calculates the energy passively
    /// obtained without playing.
    /// </summary>
    public void LoadEnergyManager()
    {
        energyLimit = PlayerPrefs.GetInt("EnergyLimit");
        actualEnergy = PlayerPrefs.GetInt("ActualEnergy");
        float timePassed = PlayerPrefs.GetFloat("Energy t");
        string lastPlayDate = PlayerPrefs.GetString("Time last game");


        //Calculates elapsed time
        DateTime backThen = Convert.ToDateTime(lastPlayDate);
        int elapsedTotalSeconds = (int)(DateTime.Now - backThen).TotalSeconds;


        //If time is less than time passed the game hasn't passed any energy refill period
        if (elapsedTotalSeconds < timePassed)
        {
            t = timePassed - elapsedTotalSeconds;
        }
        else  //Energy refill periods passed and gets set new time and actual energy
        {
            //Casts the elapsed total seconds - passed time divided by 300(the refill time), number of refill periods
            int elapsedEnergyPeriods = (int)((elapsedTotalSeconds - timePassed) / 300);

            //Adds points an if cannot order it
            if (actualEnergy < energyLimit)
            {
                actualEnergy += (elapsedEnergyPeriods + 1) * energyIncrement;
                //Redefinition just in case number exceeds
                if (actualEnergy > energyLimit)
                {
                    actualEnergy = energyLimit;
                }
            }

            t = 300 - ((elapsedTotalSeconds - timePassed) % 300); //time left in the current refill period
        }
    }

    /// <summary>
    /// Refreshs the UI.
    /// </summary>
    private void RefreshUI()
    {
        energySlider.value = (float)actualEnergy / energyLimit;
        energyBarText.text = actualEnergy.ToString() + "/" + energyLimit.ToString();
    }
}
