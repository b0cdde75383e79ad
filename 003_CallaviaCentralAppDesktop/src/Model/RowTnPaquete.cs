/*
 * Grid row model for one package record, copied field by field from a TnPaqueteDebug in the
 * constructor. The properties are plain getters and setters over private fields, and the helper
 * methods in GridRowHelper read values such as Id, StatusCode and Accion back out of the grid
 * cells.
 */
using System;
using Callavia.Central.Client.ModelDb;

namespace Callavia.Central.AppDesktop.Model
{
    public class RowTnPaquete
    {
        private int id;
        private string zip;
        private Guid tarea;
        private byte accion;
        private int sucursal;
        private byte statusCode;
        private short resultCode;
        private DateTime dateCreate;
        private DateTime lastUpdate;
        private bool manual;

        /// <summary>
        /// DateCreate and LastUpdate are not set here, so they stay at DateTime.MinValue until
        /// assigned.
        /// </summary>
        public RowTnPaquete(TnPaqueteDebug tnPaquete)
        {
            Id = tnPaquete.Id;
            Tarea = tnPaquete.IdTarea;
            // IdAction, IdSucursal and IdTarea map onto Accion, Sucursal and Tarea.
            Accion = tnPaquete.IdAction;
            Sucursal = tnPaquete.IdSucursal;
            StatusCode = tnPaquete.StatusCode;
            ResultCode = tnPaquete.ResultCode;
            // IsFromWizard becomes Manual.
            Manual = tnPaquete.IsFromWizard;
            Zip = tnPaquete.Zipname;
        }

        public int Id { get => this.id; set => this.id = value; }
        public string Zip { get => this.zip; set => this.zip = value; }
        public Guid Tarea { get => this.tarea; set => this.tarea = value; }
        public byte Accion { get => this.accion; set => this.accion = value; }
        public int Sucursal { get => this.sucursal; set => this.sucursal = value; }
        public byte StatusCode { get => this.statusCode; set => this.statusCode = value; }
        public short ResultCode { get => this.resultCode; set => this.resultCode = value; }
        public DateTime DateCreate { get => this.dateCreate; set => this.dateCreate = value; }
        public DateTime LastUpdate { get => this.lastUpdate; set => this.lastUpdate = value; }
        public bool Manual { get => this.manual; set => this.manual = value; }
    }
}
