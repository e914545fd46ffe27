/*
 * Holds rows for the assets detail page: a view model with a list of Assets records, each pairing
 * an amount with its instructions text and an opening time kept as a string.
 */
using ralveRen.Models;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Text.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public partial class MyAssetsDetailViewModel : BaseViewModel
    {
        public List<Assets> AssetsDetail { get; set; }

        public MyAssetsDetailViewModel()
        {
            // Starts empty so bindings see a list rather than null before any rows are added.
            AssetsDetail = new List<Assets>();
        }

    }

    public class Assets
    {
        public Assets(double money, String instructions, string opentime)
        {
            this.Money = money;
            this.Instructions = instructions;
            this.OpenTime = opentime;
        }

        public double Money { get; set; }
        public string Instructions { get; set; }
        public string OpenTime { get; set; }
    }
}
