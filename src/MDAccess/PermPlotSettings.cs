/*
 * Holds a PlotTypeCode, two integers, two flags and a save-file path, plus database access info
 * copied at construction from the main form's default preferences.
 */
using System;
using System.Collections.Generic;
using ChartItDB;
using MDGenSubs;

namespace MDAccess 
{
    public class PermPlotSettings
    {
        public int IPlt;
        public PlotTypeCode IPTy;
        public clsDBAccessInfo DBI = new clsDBAccessInfo();
        public bool bPlotTypeSeries;
        public bool bHasDetailMenu;
        public int ICntPlot;
        public string strSaveFile = "";

        public PermPlotSettings(frmMain fMainI)
        { 
            fMainI.Pref.DefMDADBI.CopyTo(DBI); 
        }
    }
}
