using System;
using System.Windows.Forms;
using Xunit;

namespace GestionCentreMontagePneus.Tests
{
    /// <summary>
    /// Démarrage, identification (frmLogin sur frmBase), verrouillage et purge du log.
    /// </summary>
    public class BaseTests
    {
        [Fact]
        public void Atelier_entre_et_les_boutons_suivent_son_groupe()
        {
            Programme.Avec("atelier", "atelier", (fBase, boites) =>
            {
                Assert.Null(Application.OpenForms["frmLogin"]);
                Assert.True(fBase.Enabled);
                Assert.Equal("Atelier", fBase.UserGroup);
                Assert.True(fBase.btClient.Enabled && fBase.btStock.Enabled && fBase.btAgenda.Enabled && fBase.btFacturation.Enabled && fBase.btGardiennage.Enabled);
                Assert.False(fBase.btStatistique.Enabled);
                Assert.True(fBase.btUtilisateur.Enabled);
                Assert.False(fBase.btConfiguration.Enabled);
                Assert.Empty(boites.Textes);
            });
        }
    }
}
