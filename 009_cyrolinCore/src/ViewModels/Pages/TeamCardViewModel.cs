/*
 * Shows a team as a simple card with its name over a fixed default background image.
 */
using System;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO;

namespace cyrolin.Core.ViewModels.Pages
{
    public class TeamCardViewModel : CardViewModel
    {
        private const string DefaultBackgroundImage = "https://files.example/images/team_icon.png";

        public TeamCardViewModel(TeamPublic team)
        {
            if (team == null)
            {
                throw new ArgumentNullException(nameof(team));
            }
            // The name and the constant image are the card's only inputs.
            InitSimple(team.Name, DefaultBackgroundImage);
        }
    }
}
