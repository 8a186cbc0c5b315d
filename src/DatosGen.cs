using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


namespace Departamentos
{
	/// <summary>
	/// Data tables used by the application.
	/// </summary>
	internal enum Tablas
	{
		
		/// <summary>
		/// Members are numbered implicitly from 0 in declaration order. Inserting or reordering a
		/// member shifts every later value, which matters wherever a member is cast to int or
		/// stored.
		/// </summary>
		Edificios,
		Departamentos,
		PromesasEnc,
		Cuotas,
		Uf,
		Clientes,
		PromDptos,
		Cotizaciones,
		Vendedor,
		Ciudad,
		Comuna,
		Region,
		Bancos,
		CondPago,
		HorarioTabla,
		Historial,
		FormaPago,
		FechaPago,
		DatoMensual,
		Transbank,
		PLCUENT,
		CentroCosto,
		CentroFamilia,
		CentroGranFam,
		CECOSTO,
		Comprobantes,
		CompNoConcil,
		Empresas,
		Cierre,
		BancosConfig,
		Sucursal,
		Contactos
	}
	
	internal enum Validadores
	{
		Rut,
		Cuenta,
		CuentaDet,
		CentroCosto,
		FactCompra,
		FactVenta,
		BolHonor,
		Numero
	}
	
	/// <summary>
	/// Supported Providers.
	/// </summary>
	internal enum TipoBd
	{
		SqlServer,
		Access,
		MySql,
		Dbf
	}
	
	
	/// <summary>
	/// Valid types of document
	/// </summary>
	internal enum TipoDoc
	{
		Compra,
		Venta,
		Tipo,
		Honorario,
		Afecto,
		Oc,
		Ingresos,
		Egresos
	}
	
	/// <summary>
	/// Types of date for documents
	/// </summary>
	internal enum TipoFecha
	{
		Emision,
		Vencimiento,
		AgrDed,
		Capital
	}
	
	internal enum TipoGrabacion
	{
		INSERT,
		UPDATE,
		DELETE
	}
	
	/// <summary>
	/// Type of amount
	/// </summary>
	internal enum Valores
	{
		Neto,
		Exento,
		Iva,
		Total
	}
	
	internal enum TiposCampos
	{
		/// <summary>
		/// Members number implicitly from Numero = 0 to Mayor30 = 5.
		/// </summary>
		Numero,
		Caracter,
		Fecha,
		Boleano,
		Decimal,
		Mayor30
	}
	
	
	internal enum T14TerDesde
	{
		/// <summary>
		/// Pantalla is pinned to 0, so it is also default(T14TerDesde). Traspaso and Inicio follow
		/// as 1 and 2.
		/// </summary>
		Pantalla = 0,
		Traspaso,
		Inicio
	}
	
	internal enum TbVir
	{
		/// <summary>
		/// Members use the same implicit numbering from 0. Add new lists at the end to keep
		/// existing values.
		/// </summary>
		TipoDp,
		EstadoDep,
		Orientacion,
		TipoCuotas,
		ApvTipo,
		EstCivil,
		FormaPago,
		FormatoContrato,
		TipoContrato,
		TipoCotIsapre,
		TipoCtaBancaria,
		TipoGrat,
		TipoSueldo,
		Jubilado,
		Sexo,
		TipoHabDesc,
		SeInclCcaf,
		Moneda,
		CalcGrat,
		CalcHr50,
		CalcHr100,
		MesLab,
		TipoHd,
		MovPerTipo,
		GratZona,
		IfrsGrupo,
		IfrsFam,
		TipoComprobante,
		Prioridad,
		EstadoTareas,
		SiiHacer,
		SiiArchDesde,
		SiiTipoArch,
		Modulos
	}

	/// <summary>
	/// Which column the client lookup filters on.
	/// </summary>
	internal enum CualFiltro
	{
		Nombre,
		Rut
	}

	/// <summary>
	/// Stored in Clientes.CClieProv, numbered from 1 as the built-in lists are.
	/// </summary>
	internal enum Proveed_Clie
	{
		Cliente = 1,
		Proveedor,
		Ambos
	}

	internal enum ComunasTipo
	{
		Comuna
	}

	/// <summary>
	/// The scope of the instalments ClassCuotas reads or deletes.
	/// </summary>
	internal enum CualCuota
	{
		Una,
		CuotasPromesa,
		Todas
	}

}
